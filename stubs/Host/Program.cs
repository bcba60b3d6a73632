// Stand-in for the Silverlight browser plug-in: creates App, raises Startup with the init
// parameters given as name=value arguments (after --server, with the game server's stand-in started), runs the dispatcher until idle (downloads begun at
// start included, at most 10 s) and prints the root visual's element tree.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var initParams = new Dictionary<string, string>();
            foreach (var arg in args)
            {
                if (arg == "--server") { GameServer.Server.Start(); continue; }
                int eq = arg.IndexOf('=');
                if (eq <= 0) { Console.Error.WriteLine("init parameters are name=value: " + arg); return 2; }
                initParams[arg.Substring(0, eq)] = arg.Substring(eq + 1);
            }
            var app = new questnotesWebSite.App();
            PluginHost.Start(app, initParams);
            PluginHost.RunUntilDone(10000);
            Print(app.RootVisual, 0);
            return 0;
        }

        static void Print(DependencyObject element, int depth)
        {
            if (element == null) return;
            var name = (element as FrameworkElement)?.Name;
            var text = TextOf(element);
            Console.WriteLine(new string(' ', depth * 2) + element.GetType().Name
                + (string.IsNullOrEmpty(name) ? "" : " #" + name)
                + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\""));
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++) Print(VisualTreeHelper.GetChild(element, i), depth + 1);
        }

        static string TextOf(DependencyObject element)
        {
            switch (element)
            {
                case TextBlock t: return t.Text;
                case TextBox t: return t.Text;
                case ContentControl c when c.Content is string s: return s;
                default: return null;
            }
        }
    }
}
