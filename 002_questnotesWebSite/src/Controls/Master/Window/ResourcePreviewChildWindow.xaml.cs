/*
 * Shows a preview of one picture or sound resource in a floating window. Callers set Type,
 * ResoruceName and Url, and the Loaded handler reads them. It expands special text in Url and,
 * when the result parses as an absolute URI, shows either the image or a playing player; otherwise
 * it shows the notice text. The copy button copies the expanded URI, and OK closes the window with
 * a true dialog result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class ResourcePreviewChildWindow : System.Windows.Controls.FloatableWindow
    {
        /// <summary>
        /// リソースの種類を取得または設定。
        /// </summary>
        public ResourceType Type { get; set; }
        /// <summary>
        /// リソース名を取得または設定。
        /// </summary>
        public string ResoruceName { get; set; }
        /// <summary>
        /// 置換前のURIを表すテキストを取得または設定。
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 置換後のURIを表すテキストを取得または設定。
        /// </summary>
        public string ReplacedUrl { get; set; }

        public ResourcePreviewChildWindow()
        {
            InitializeComponent();

            // Picture is the default, so a caller that never sets Type gets an image preview.
            // Type, Url and ResoruceName must be set before the window loads, because they are
            // read only once, in the Loaded handler.
            this.Type = ResourceType.Picture;
            this.Loaded += new RoutedEventHandler(ResourcePreviewChildWindow_Loaded);


            // Places the window 200 from the top and 300 from the left of its canvas when it
            // opens.
            System.Windows.Controls.Canvas.SetTop(this, 200);
            System.Windows.Controls.Canvas.SetLeft(this, 300);
        }

        private void ResourcePreviewChildWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // ReplacedUrl is filled only here, so a copy before Loaded copies whatever value
            // ReplacedUrl held beforehand.
            this.ReplacedUrl = TextUtility.ReplaceAllSpecialText(this.Url);

            System.Uri uri = null;
            // A relative or malformed result fails here and leaves only the notice text visible,
            // with no title change and no preview.
            if (Uri.TryCreate(ReplacedUrl, UriKind.Absolute, out uri))
            {
                this.Title = string.Format("ResourcePreview[{0}]", this.ResoruceName);

                if (this.Type == ResourceType.Picture)
                {
                    this.imagePreview.Visibility = System.Windows.Visibility.Visible;

                    var bitmap = new System.Windows.Media.Imaging.BitmapImage(uri);
                    this.imagePreview.Source = bitmap;

                    this.textBlockNotice.Text = this.Name;
                    this.textBlockNotice.Visibility = System.Windows.Visibility.Visible;
                }
                else if (this.Type == ResourceType.Sound)
                {
                    // The sound layout turns off resizing and starts playback at once, using the
                    // shared base volume from the sound manager.
                    this.ResizeMode = System.Windows.ResizeMode.NoResize;

                    this.simplePlayer1.Visibility = System.Windows.Visibility.Visible;
                    this.simplePlayer1.Url = uri.ToString();
                    this.simplePlayer1.TrackNameTextBlockName = this.ResoruceName;
                    this.simplePlayer1.BaseVolume = questnotesWebSite.Manager.UserDataManager.SoundManager.BaseSoundVolume;
                    this.simplePlayer1.Play();
                }
            }
            else
            {
                this.textBlockNotice.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void buttonCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ClipboardExtend.SetText(this.ReplacedUrl);
        }

        private void OKButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
