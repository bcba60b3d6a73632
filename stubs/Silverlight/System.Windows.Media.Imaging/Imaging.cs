// Stand-in for Silverlight 5: bitmaps. Nothing is decoded: a BitmapImage opens when its source is set (ImageOpened through the dispatcher), or fails for a missing resource.
using System.IO;
using System.Windows.Threading;

namespace System.Windows.Media.Imaging
{
    [Flags]
    public enum BitmapCreateOptions { None = 0, DelayCreation = 2, IgnoreImageCache = 8 }

    public abstract class BitmapSource : ImageSource
    {
        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }
        public void SetSource(Stream streamSource) { OnSource(streamSource); }
        internal virtual void OnSource(Stream s) { }
    }

    public sealed class BitmapImage : BitmapSource
    {
        public static readonly DependencyProperty UriSourceProperty = DependencyProperty.Register("UriSource", typeof(Uri), typeof(BitmapImage), new PropertyMetadata(null, (d, e) => ((BitmapImage)d).Open((Uri)e.NewValue)));
        public BitmapImage() { }
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get { return (Uri)GetValue(UriSourceProperty); } set { SetValue(UriSourceProperty, value); } }
        public BitmapCreateOptions CreateOptions { get; set; }
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;
        public event EventHandler<RoutedEventArgs> ImageOpened;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        /// <summary>
        /// A relative uri names a resource of the application: it opens when the resource is
        /// there and fails when not. An absolute uri (a web address) opens; nothing is downloaded.
        /// </summary>
        void Open(Uri uri)
        {
            if (uri == null) return;
            Exception error = null;
            if (!uri.IsAbsoluteUri)
            {
                using (var s = Application.OpenResource(uri))
                    if (s == null) error = new Exception("AG_E_NETWORK_ERROR " + uri);
            }
            Dispatcher.BeginInvoke(() =>
            {
                if (error != null) ImageFailed?.Invoke(this, new ExceptionRoutedEventArgs(error) { OriginalSource = this });
                else { DownloadProgress?.Invoke(this, new DownloadProgressEventArgs { Progress = 100 }); ImageOpened?.Invoke(this, new RoutedEventArgs { OriginalSource = this }); }
            });
        }

        internal override void OnSource(Stream s) { Dispatcher.BeginInvoke(() => ImageOpened?.Invoke(this, new RoutedEventArgs { OriginalSource = this })); }
    }

    public sealed class DownloadProgressEventArgs : RoutedEventArgs
    {
        public int Progress { get; internal set; }
    }

    /// <summary>A bitmap of pixels in memory; rendering an element into it draws nothing.</summary>
    public sealed class WriteableBitmap : BitmapSource
    {
        public WriteableBitmap(int pixelWidth, int pixelHeight) { PixelWidth = pixelWidth; PixelHeight = pixelHeight; Pixels = new int[pixelWidth * pixelHeight]; }
        public WriteableBitmap(BitmapSource source) : this(source?.PixelWidth ?? 0, source?.PixelHeight ?? 0) { }
        public WriteableBitmap(UIElement element, Transform transform)
            : this((int)((element as FrameworkElement)?.ActualWidth ?? 0), (int)((element as FrameworkElement)?.ActualHeight ?? 0)) { }
        public int[] Pixels { get; private set; }
        public void Render(UIElement element, Transform transform) { }
        public void Invalidate() { }
    }
}
