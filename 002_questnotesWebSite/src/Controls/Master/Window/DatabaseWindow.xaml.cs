/*
 * Hosts itemDatabaseControl1 in a floating window; the second constructor passes it a
 * DatabaseController, titles the window with its Name and enables minimizing.
 */
using System.Windows.Controls;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class DatabaseWindow : FloatableWindow
    {
        public DatabaseWindow()
        {
            InitializeComponent();
        }
        public DatabaseWindow(DatabaseController mode)
            : this()
        {
            //初期DBを代入
            this.itemDatabaseControl1.DatabaseController = mode;
            this.Title = mode.Name;
            this.HasMinimazeButton = true;
        }
    }
}
