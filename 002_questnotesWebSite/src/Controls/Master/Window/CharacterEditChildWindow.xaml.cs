/*
 * Edits characters in a single shared child window. On the first Show the window is created and
 * its Closing event is hooked once. On every Show it receives the database flag, stores the
 * callback in Tag, loads the character into the inner control and is handed to WindowManager. The
 * inner control's save button sets DialogResult, which closes the window and runs the callback of
 * the latest Show. IsDatabaseData only forwards to the inner control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// キャラクター編集子ウィンドウ
    /// </summary>
    public partial class CharacterEditChildWindow : FloatableWindow
    {
        /// <summary>
        /// One window is shared by every caller; each Show reuses it and replaces the previous
        /// character and callback.
        /// </summary>
        static CharacterEditChildWindow instance;

        public static void Show(CharacterBase character, bool isDatabase, Action<CharacterEditChildWindow> closingAction = null)
        {
            if (instance == null)
            {
                instance = new CharacterEditChildWindow();
                // Hooked only at creation, so repeated calls to Show never stack Closing handlers.
                instance.Closing += (s, e) =>
                {
                    // Tag holds the callback of the latest Show.
                    var action = instance.Tag as Action<CharacterEditChildWindow>;
                    if (action != null)
                    {
                        action(instance);
                    }
                };
            }
            instance.IsDatabaseData = isDatabase;
            // A null closingAction overwrites the earlier callback, so a previous caller's action
            // is not run again.
            instance.Tag = closingAction;
            instance.characterManagerControl1.EditableData = character;
            Manager.WindowManager.ShowStaticWindow(instance, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
        }

        public override void Refresh()
        {
            characterManagerControl1.Refresh();
        }

        public bool IsDatabaseData
        {
            get
            {
                return characterManagerControl1.IsDatabaseData;
            }
            set
            {
                characterManagerControl1.IsDatabaseData = value;
            }
        }

        public CharacterEditChildWindow()
        {
            InitializeComponent();
            this.Name = "CharacterEditChildWindow";
            characterManagerControl1.buttonSave.Click += new RoutedEventHandler(buttonSave_Click);
            this.HasMinimazeButton = true;
        }

        void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window, which runs the Closing callback.
            this.DialogResult = true;
        }
    }
}
