/*
 * Command editing control that only builds its XAML layout. Its Loaded handler is attached but
 * empty, and it adds no DataReflect, so it moves no data into or out of the preview.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// ClassCommandControlクラスです。
    /// </summary>
    public partial class ClassCommandControl : CommandControlBase
    {
        /// <summary>
        /// ClassCommandControlに新しいインスタンスを初期化します。
        /// </summary>
        public ClassCommandControl()
        {
            InitializeComponent();

            this.Loaded += ClassCommandControl_Loaded;
        }

        void ClassCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
