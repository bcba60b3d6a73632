// Stand-in for Silverlight 5's System.Windows.Browser: no browser hosts the plug-in here.
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        static readonly Dictionary<string, object> scriptableObjects = new Dictionary<string, object>();
        static readonly HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window { get { return window; } }

        /// <summary>No browser is here, so there is no browser information.</summary>
        public static BrowserInformation BrowserInformation { get { return null; } }

        /// <summary>Keeps the object under its script name, as the page would see it.</summary>
        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            if (scriptKey == null || instance == null) throw new ArgumentNullException(scriptKey == null ? "scriptKey" : "instance");
            scriptableObjects[scriptKey] = instance;
        }

        /// <summary>Not Silverlight API: what a page script reaches under a registered name.</summary>
        public static object GetScriptableObject(string scriptKey)
        {
            return scriptableObjects.TryGetValue(scriptKey, out var o) ? o : null;
        }
    }

    public sealed class HtmlWindow
    {
        internal HtmlWindow() { }

        /// <summary>No script engine is here: the script is written to the error output, as a page's console would show it.</summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine("[HtmlPage.Window.Eval] " + code);
            return null;
        }
    }

    public sealed class BrowserInformation
    {
        internal BrowserInformation() { }
        public string Name { get; internal set; }
        public string UserAgent { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = false, Inherited = true)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
        public string ScriptAlias { get; set; }
    }

    public static class HttpUtility
    {
        public static string UrlEncode(string url) { return Net.WebUtility.UrlEncode(url); }
    }
}
