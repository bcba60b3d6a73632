using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows;

namespace QuestNotes.Tests.Start
{
    /// <summary>Starts the program as the plug-in does and runs its dispatcher.</summary>
    static class AppRunner
    {
        public static questnotesWebSite.App Start(params (string Name, string Value)[] initParams)
        {
            var p = new Dictionary<string, string>();
            foreach (var (name, value) in initParams) p[name] = value;
            var app = new questnotesWebSite.App();
            PluginHost.Start(app, p);
            return app;
        }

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
