/*
 * User control for out-of-browser installation. Its button calls Application.Install. On load, if
 * the application is already installed, the button is hidden and a notice explaining where to
 * uninstall is shown instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite
{
    public partial class InstallOOBControl : UserControl
    {
        public InstallOOBControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(InstallOOBControl_Loaded);
        }

        private void buttonInstall_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Install();
        }

        void InstallOOBControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The state is checked only when the control loads; any other install state leaves the
            // button showing.
            if (Application.Current.InstallState == InstallState.Installed)
            {
                this.buttonInstall.Visibility = Visibility.Collapsed;
                this.textBlockNotice.Visibility = Visibility.Visible;
                textBlockNotice.Text = "既にインストールされています。" + Environment.NewLine + "アンインストールは、[コントロールパネル]の[プログラムの追加と削除]から行えます。";
            }
        }
    }
}
