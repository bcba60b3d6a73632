/*
 * Builds a bar of ten skill shortcut slots, numbered 1 to 9 and then 0, from the shortcut list in
 * UserDataManager.ConfigData. Each slot is an ActionShortcutItemControl placed in
 * stackPanelShortcut. It is preloaded with the matching skill of the character in use, looked up
 * by ID. RunShortcut finds a slot by its number and delegates to it. The minimize button toggles
 * the bar between a narrow strip and its full width.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Data;

namespace questnotesWebSite.Controls
{
    public partial class ActionShortcutControl : UserControl
    {
        public ActionShortcutControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ActionShortcutControl_Loaded);
        }

        /// <summary>
        /// The whole setup sits in a catch that discards any error, so a failure part way through
        /// leaves only the slots added so far.
        /// </summary>
        void ActionShortcutControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ConfigData config = UserDataManager.ConfigData;
                
                //初期化
                if (config.ShortcutList.Count == 0)
                {
                    // An empty list is padded to ten null entries so that indexes 0 to 9 exist. A
                    // list that is non-empty but shorter than ten is left as is, and reading a
                    // missing index then throws into the catch.
                    for (int i = 0; i < 10; i++)
                    {
                        config.ShortcutList.Add(null);
                    }
                }
                // Slots 1 to 9 are added first and slot 0 last, so the panel order is 1 through 9,
                // then 0.
                for(int i=1;i<10;i++)
                {
                    ActionShortcutItemControl actionShortcutControl = new ActionShortcutItemControl();
                    actionShortcutControl.ShortcutNumber = i;
                    actionShortcutControl.Margin = new Thickness(3,0,3,0);
                    this.stackPanelShortcut.Children.Add(actionShortcutControl);

                    // A null or empty ID leaves the slot empty. An ID with no matching skill on
                    // the current character is skipped without notice.
                    string id = config.ShortcutList[i];
                    if (!string.IsNullOrEmpty(id))
                    {
                        CharacterSkill data = UserDataManager.UsingCharacter.CharacterBase.CharacterSkill.Where(p => p.Id == id).FirstOrDefault();
                        if (data != null)
                        {
                            actionShortcutControl.listBoxSkills.Items.Add(data);
                        }
                    }
                }

                //0番目
                ActionShortcutItemControl actionShortcutControlZero = new ActionShortcutItemControl();
                // Slot 0 is set up the same way as the loop body, just after it.
                actionShortcutControlZero.ShortcutNumber = 0;
                actionShortcutControlZero.Margin = new Thickness(3, 0, 3, 0);
                this.stackPanelShortcut.Children.Add(actionShortcutControlZero);

                string idZero = config.ShortcutList[0];
                if (!string.IsNullOrEmpty(idZero))
                {
                    CharacterSkill data = UserDataManager.UsingCharacter.CharacterBase.CharacterSkill.Where(p => p.Id == idZero).FirstOrDefault();
                    if (data != null)
                    {
                        actionShortcutControlZero.listBoxSkills.Items.Add(data);
                    }
                }
            }
            catch
            {
            }
        }

        private void listBoxDropTarget_ItemDragStarting(object sender, ItemDragEventArgs e)
        {

        }

        private void listBoxDropTarget_ItemDragCompleted(object sender, ItemDragEventArgs e)
        {

        }

        public void RunShortcut(int number)
        {
            // Cast expects every child of stackPanelShortcut to be an ActionShortcutItemControl. A
            // number with no slot, such as 10, or any call before Loaded has run, does nothing.
            ActionShortcutItemControl obj = this.stackPanelShortcut.Children.Cast<ActionShortcutItemControl>().Where(p => p.ShortcutNumber == number).FirstOrDefault();
            if (obj != null)
            {
                obj.RunShortcut();
            }
        }

        private void MinimazeButton_Click(object sender, RoutedEventArgs e)
        {
            // The panel's visibility is the only state kept. Visible means expanded, so a click
            // collapses the bar to width 20; otherwise it restores width 500.
            if (this.stackPanelShortcut.Visibility == System.Windows.Visibility.Visible)
            {
                this.Width = 20;

                this.rectangle1.Visibility = System.Windows.Visibility.Collapsed;
                this.stackPanelShortcut.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.Width = 500;

                this.rectangle1.Visibility = System.Windows.Visibility.Visible;
                this.stackPanelShortcut.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void LayoutRoot_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            MainViewControl.SetHelpText("スキルウィンドウからドラッグ＆ドロップでスキルショートカットを設定できます。");
        }
    }
}
