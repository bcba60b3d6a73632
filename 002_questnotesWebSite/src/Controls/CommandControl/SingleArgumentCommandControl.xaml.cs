/*
 * Editor control for commands with one argument; it only loads its XAML and hooks an empty Loaded
 * handler, adding no data handling of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// 引数を一つ持つコマンドのコントロール
    /// </summary>
    public partial class SingleArgumentCommandControl : CommandControlBase
    {
        public SingleArgumentCommandControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(CharacterRefreshCommandControl_Loaded);
        }

        void CharacterRefreshCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
