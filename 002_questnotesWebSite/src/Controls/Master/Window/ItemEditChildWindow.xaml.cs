/*
 * Keeps one shared item-editing window that is created on first use and reused by every later Show
 * call. Each call overwrites its database flag, edited item and closing callback, then displays it
 * centred through the window manager. The callback is kept in Tag and run by a Closing handler
 * attached once at creation, so only the callback from the most recent Show is invoked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class ItemEditChildWindow : System.Windows.Controls.FloatableWindow
    {
        static ItemEditChildWindow instance;

        public static void Show(Item item,bool isDatabase,Action<ItemEditChildWindow> closingAction = null)
        {
            if (instance == null)
            {
                instance = new ItemEditChildWindow();
                // Hooked only once, when the shared instance is built; it reads Tag at close time,
                // so passing a null callback to Show means nothing runs on close.
                instance.Closing += (s, e) =>
                {
                    var action = instance.Tag as Action<ItemEditChildWindow>;

                    if (action != null)
                    {
                        action(instance);
                    }
                };
            }
            instance.IsDatabaseData = isDatabase;                        
            instance.Tag = closingAction;
            instance.itemManagerControl1.EditableData = item;
            Manager.WindowManager.ShowStaticWindow(instance, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
        }

        public override void Refresh()
        {
            itemManagerControl1.Refresh();
        }

        public bool IsDatabaseData
        {
            get
            {
                return itemManagerControl1.IsDatabaseData;
            }
            set
            {
                itemManagerControl1.IsDatabaseData = value;
            }
        }

        public ItemEditChildWindow()
        {
            InitializeComponent();

            this.Name = "ItemEditChildWindow";
            
            // Saving marks the dialog result as accepted, which the closing callback can read from
            // the window it receives.
            itemManagerControl1.buttonSave.Click += new RoutedEventHandler(buttonSave_Click);
            this.HasMinimazeButton = true;
        }

        void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
