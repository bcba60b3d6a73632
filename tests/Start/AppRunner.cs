using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;

namespace QuestNotes.Tests.Start
{
    /// <summary>Starts the program as the plug-in does and runs its dispatcher.</summary>
    static class AppRunner
    {
        public static questnotesWebSite.App Start(params (string Name, string Value)[] initParams)
        {
            var p = new Dictionary<string, string>();
            foreach (var (name, value) in initParams) p[name] = value;
            // As in a new process: no main view, window list, loading window (whose delayed close the
            // start drops), cache or request count left from an earlier start.
            var statics = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            typeof(questnotesWebSite.MainPage).GetField("staticMainViewControl", statics).SetValue(null, null);
            questnotesWebSite.Manager.WindowManager.Windows.Clear();
            typeof(questnotesWebSite.Manager.WindowManager).GetField("loadingWindow", statics).SetValue(null, new questnotesWebSite.Window.LoadingChildWindow());
            questnotesWebSite.Manager.ServiceDataManager.Clear();
            typeof(questnotesWebSite.Window.ConversationChildWindow).GetProperty("Instance").SetValue(null, null);
            typeof(questnotesWebSite.App).Assembly.GetType("questnotesWebSite.Utility.AsyncUtility").GetField("time", statics).SetValue(null, DateTime.MinValue);
            FreshAiWorkers(statics);
            var app = new questnotesWebSite.App();
            PluginHost.Start(app, p);
            return app;
        }

        /// <summary>
        /// Nor the AI's workers: the NPCs' idle loop that a board allowing battle starts (it runs again after each
        /// pass while no round runs) is left to end its pass, and a worker whose pass the earlier start left running
        /// would stay busy for good (its end is posted to that start), dropping every later call; the workers are
        /// made afresh as the program makes them.
        /// </summary>
        static void FreshAiWorkers(System.Reflection.BindingFlags statics)
        {
            var type = typeof(questnotesWebSite.Utility.AIBackgroundWorker);
            T Handler<T>(string name) where T : Delegate => (T)Delegate.CreateDelegate(typeof(T), type.GetMethod(name, statics));
            var completed = Handler<System.ComponentModel.RunWorkerCompletedEventHandler>("defaultWorker_RunWorkerCompleted");
            var old = (System.ComponentModel.BackgroundWorker)type.GetField("defaultWorker", statics).GetValue(null);
            old.RunWorkerCompleted -= completed;
            old.CancelAsync();
            var idle = new System.ComponentModel.BackgroundWorker { WorkerSupportsCancellation = true };
            idle.DoWork += Handler<System.ComponentModel.DoWorkEventHandler>("defaultWorker_DoWork");
            idle.RunWorkerCompleted += completed;
            type.GetField("defaultWorker", statics).SetValue(null, idle);
            foreach (var (field, work) in new[] { ("actionWorker", "worker_DoWork"), ("reactionWorker", "rectionWorker_DoWork") })
            {
                var worker = new System.ComponentModel.BackgroundWorker();
                worker.DoWork += Handler<System.ComponentModel.DoWorkEventHandler>(work);
                type.GetField(field, statics).SetValue(null, worker);
            }
        }

        /// <summary>Presses a button as a user does (its Click and command).</summary>
        public static void Press(object button)
        {
            ((IInvokeProvider)new ButtonAutomationPeer((Button)button).GetPattern(PatternInterface.Invoke)).Invoke();
        }

        /// <summary>Clicks an element with the left mouse button (its down and up events).</summary>
        public static void Click(UIElement element)
        {
            foreach (var name in new[] { "RaiseMouseLeftButtonDown", "RaiseMouseLeftButtonUp" })
                typeof(UIElement).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(element, new object[] { new System.Windows.Input.MouseButtonEventArgs() });
        }

        /// <summary>Presses a key on an element with the modifier keys held.</summary>
        public static void KeyDown(UIElement element, System.Windows.Input.Key key, System.Windows.Input.ModifierKeys modifiers = System.Windows.Input.ModifierKeys.None)
        {
            System.Windows.Input.Keyboard.Modifiers = modifiers;
            try
            {
                typeof(UIElement).GetMethod("RaiseKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(element, new object[] { new System.Windows.Input.KeyEventArgs(key) });
            }
            finally { System.Windows.Input.Keyboard.Modifiers = System.Windows.Input.ModifierKeys.None; }
        }

        /// <summary>Clicks an element with the right mouse button (its down and up events).</summary>
        public static void RightClick(UIElement element)
        {
            foreach (var name in new[] { "RaiseMouseRightButtonDown", "RaiseMouseRightButtonUp" })
                typeof(UIElement).GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(element, new object[] { new System.Windows.Input.MouseButtonEventArgs() });
        }

        /// <summary>The newest open window of the type, once one is open.</summary>
        public static T Window<T>(int milliseconds = 10000) where T : UIElement
        {
            T found = null;
            RunUntil(() => (found = PluginHost.OpenWindows.OfType<T>().LastOrDefault()) != null, milliseconds);
            return found;
        }

        // UserDataManager is internal to the program: its statics are reached by name.
        static readonly Type Manager = typeof(questnotesWebSite.App).Assembly.GetType("questnotesWebSite.Manager.UserDataManager");
        public static object Get(string name) => Manager.GetProperty(name).GetValue(null);
        public static void Set(string name, object value) => Manager.GetProperty(name).SetValue(null, value);

        /// <summary>Runs queued work until the condition holds (work from other threads, such as downloads, included).</summary>
        public static bool RunUntil(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                PluginHost.RunUntilIdle();
                if (condition()) return true;
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Thread.Sleep(10);
            }
        }
    }
}
