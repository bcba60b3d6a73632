// Stand-in for Silverlight 5: the application object, its start-up and the plug-in's host data.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Resources;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);
    public delegate void CheckAndDownloadUpdateCompletedEventHandler(object sender, CheckAndDownloadUpdateCompletedEventArgs e);

    public sealed class StartupEventArgs : EventArgs
    {
        internal StartupEventArgs(IDictionary<string, string> initParams) { InitParams = initParams; }
        public IDictionary<string, string> InitParams { get; private set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled) { ExceptionObject = ex; Handled = handled; }
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public sealed class CheckAndDownloadUpdateCompletedEventArgs : EventArgs
    {
        internal CheckAndDownloadUpdateCompletedEventArgs(bool updateAvailable, Exception error) { UpdateAvailable = updateAvailable; Error = error; }
        public bool UpdateAvailable { get; private set; }
        public Exception Error { get; private set; }
    }

    public enum InstallState { NotInstalled, Installing, Installed, InstallFailed }

    public sealed class SilverlightHost
    {
        internal SilverlightHost(IDictionary<string, string> initParams) { InitParams = initParams; }
        public IDictionary<string, string> InitParams { get; private set; }
        public Uri Source { get; internal set; } = new Uri("http://localhost/ClientBin/questnotesWebSite.xap");
        public Content Content { get; } = new Content();
        public bool IsVersionSupported(string versionStr) { return true; }
    }

    public sealed class Content
    {
        public double ActualWidth { get; set; } = 1024;
        public double ActualHeight { get; set; } = 768;
        public bool IsFullScreen { get; set; }
        public double ZoomFactor { get { return 1; } }
        public event EventHandler Resized;
        public event EventHandler FullScreenChanged;
    }

    public class Application
    {
        UIElement rootVisual;
        ResourceDictionary resources;

        public Application()
        {
            Current = this;
            InstallSynchronizationContext();
            Host = new SilverlightHost(new Dictionary<string, string>());
        }

        public static Application Current { get; private set; }
        public SilverlightHost Host { get; private set; }
        public bool IsRunningOutOfBrowser { get; internal set; }
        public bool HasElevatedPermissions { get { return false; } }
        public InstallState InstallState { get { return PluginHost.InstallState; } }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary()); }
            set { resources = value; }
        }

        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                if (rootVisual != null) return; // Silverlight sets the root visual only once.
                rootVisual = value;
                // As in the plug-in, Loaded follows once Startup has returned.
                Threading.Dispatcher.Current.BeginInvoke(() => (value as FrameworkElement)?.RaiseLoaded());
            }
        }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public event EventHandler InstallStateChanged;
        public event CheckAndDownloadUpdateCompletedEventHandler CheckAndDownloadUpdateCompleted;

        /// <summary>Out of the browser only. No update server here: it completes with no update.</summary>
        public void CheckAndDownloadUpdateAsync()
        {
            Threading.Dispatcher.Current.BeginInvoke(() => CheckAndDownloadUpdateCompleted?.Invoke(this, new CheckAndDownloadUpdateCompletedEventArgs(false, null)));
        }

        /// <summary>The user's click shows the install prompt; the user accepts it and the application is installed.</summary>
        public bool Install()
        {
            if (InstallState == InstallState.Installed) throw new InvalidOperationException("the application is already installed");
            ChangeInstallState(InstallState.Installing);
            Threading.Dispatcher.Current.BeginInvoke(() => ChangeInstallState(InstallState.Installed));
            return true;
        }

        void ChangeInstallState(InstallState state)
        {
            PluginHost.InstallState = state;
            InstallStateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The plug-in's part: sets the init parameters and raises Startup.</summary>
        internal void Start(IDictionary<string, string> initParams)
        {
            InstallSynchronizationContext();
            Host = new SilverlightHost(initParams);
            Startup?.Invoke(this, new StartupEventArgs(initParams));
        }

        /// <summary>As on Silverlight's UI thread: async continuations and WebClient events come back through the dispatcher.</summary>
        static void InstallSynchronizationContext()
        {
            global::System.Threading.SynchronizationContext.SetSynchronizationContext(new Threading.DispatcherSynchronizationContext());
        }

        internal void Stop() { Exit?.Invoke(this, EventArgs.Empty); }

        internal static bool RaiseUnhandled(Exception e)
        {
            var app = Current;
            if (app?.UnhandledException == null) return false;
            var args = new ApplicationUnhandledExceptionEventArgs(e, false);
            app.UnhandledException(app, args);
            return args.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            using (var stream = OpenResource(resourceLocator))
            {
                if (stream == null) throw new XamlParseException("no XAML resource at " + resourceLocator);
                XamlLoader.LoadInto(component, stream);
            }
        }

        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            var s = OpenResource(uriResource);
            return s == null ? null : new StreamResourceInfo(s, null);
        }

        /// <summary>Opens "/assembly;component/path" (or a path of the application's assembly) from the embedded resources.</summary>
        internal static Stream OpenResource(Uri uri)
        {
            var text = Uri.UnescapeDataString(uri.IsAbsoluteUri ? uri.AbsolutePath : uri.OriginalString).TrimStart('/');
            string asmName = null, path = text;
            int c = text.IndexOf(";component/", StringComparison.OrdinalIgnoreCase);
            if (c >= 0) { asmName = text.Substring(0, c); path = text.Substring(c + ";component/".Length); }
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            var asm = asmName != null ? assemblies.FirstOrDefault(a => a.GetName().Name == asmName) ?? TryLoad(asmName)
                                      : Current?.GetType().Assembly;
            if (asm == null) return null;
            var name = asm.GetManifestResourceNames().FirstOrDefault(n => string.Equals(n, path, StringComparison.OrdinalIgnoreCase));
            return name == null ? null : asm.GetManifestResourceStream(name);
        }

        static Assembly TryLoad(string name)
        {
            try { return Assembly.Load(new AssemblyName(name)); } catch (IOException) { return null; }
        }
    }

    /// <summary>
    /// Not Silverlight API: what the browser plug-in does for an application, for the stand-in's
    /// host program and tests. Starts an application with init parameters and runs its dispatcher.
    /// </summary>
    public static class PluginHost
    {
        public static void Start(Application app, IDictionary<string, string> initParams)
        {
            OpenWindows.Clear();
            Threading.Dispatcher.Restart();
            app.Start(initParams);
            Threading.Dispatcher.RunUntilIdle();
        }

        public static void RunUntilIdle() { Threading.Dispatcher.RunUntilIdle(); }

        /// <summary>The application's out-of-browser install on this machine: later starts in this host see it.</summary>
        public static InstallState InstallState { get; set; }

        /// <summary>The windows shown (ChildWindow, FloatableWindow) and not closed, oldest first: what the user sees open.</summary>
        public static readonly List<UIElement> OpenWindows = new List<UIElement>();

        /// <summary>
        /// The user presses the mouse on an item of a drag-and-drop target, drags it and releases it
        /// over an element of the same target at a point relative to that element. False when nothing moved.
        /// </summary>
        public static bool DragItem(UIElement item, UIElement over, Point at)
        {
            item.RaiseMouseLeftButtonDown(new Input.MouseButtonEventArgs());
            for (DependencyObject e = item; e != null; e = Media.VisualTreeHelper.GetParent(e))
                if (e is Controls.IItemDrag target) return target.DragItem(item, over, at);
            return false;
        }

        /// <summary>Runs queued work until none is left and no asynchronous operation begun on the UI thread (a download) is still to come back, or the time is up.</summary>
        public static void RunUntilDone(int milliseconds)
        {
            var watch = global::System.Diagnostics.Stopwatch.StartNew();
            Threading.Dispatcher.RunUntilIdle();
            while (Threading.DispatcherSynchronizationContext.Pending > 0 && watch.ElapsedMilliseconds < milliseconds)
            {
                global::System.Threading.Thread.Sleep(10);
                Threading.Dispatcher.RunUntilIdle();
            }
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream, string contentType) { Stream = stream; ContentType = contentType; }
        public Stream Stream { get; private set; }
        public string ContentType { get; private set; }
    }
}
