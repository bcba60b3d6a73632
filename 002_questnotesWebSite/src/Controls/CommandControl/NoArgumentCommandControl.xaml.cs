/*
 * Editor control for commands that take no arguments: it only loads its XAML layout and attaches a
 * Loaded handler whose body is empty.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Command;


namespace questnotesWebSite.Controls.CommandControl
{
    public partial class NoArgumentCommandControl : CommandControlBase
    {
        public NoArgumentCommandControl()
        {
            InitializeComponent();
            Loaded += EventSenderCommand_Loaded;
        }

        void EventSenderCommand_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
