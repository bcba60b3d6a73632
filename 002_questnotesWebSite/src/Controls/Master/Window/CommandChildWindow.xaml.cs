/*
 * Floating editor window for a single event command. It fills the edit manager's type combo box,
 * hosts the editor for the chosen type and reports the outcome through DialogResult. Refresh runs
 * on Loaded and offers either the existing CommandData alone or the full command list. OK reflects
 * the editor's fields, commits them and stores the edited command in CommandData. The preview and
 * invoke buttons instead wrap the editor's preview data in a new EventData and run it, either
 * locally through an EventInvoker or on the server as serialized text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using System.Collections.Generic;
using QuestNotesCommon;
using questnotesWebSite.Manager;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Controls.CommandControl;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class CommandChildWindow : FloatableWindow
    {
        public bool IsShifted
        {
            get;
            set;
        }

        public EditType EditType { get; set; }

        private BaseCommand m_commandData;
        /// <summary>
        /// Set this before showing the window to edit an existing command; after OK it holds the
        /// editor's committed data.
        /// </summary>
        public BaseCommand CommandData
        {
            get { return m_commandData; }
            set { m_commandData = value; }
        }

        public CommandControlBase CommandControl
        {
            get
            {
                // Null when the hosted content is not a CommandControlBase, and every button
                // handler dereferences it.
                return editManagerControl1.ContentControl as CommandControlBase;
            }
        }

        public CommandChildWindow()
        {
            InitializeComponent();
            this.Loaded += CommandChildWindow_Loaded;
            this.EditType = Master.Window.EditType.Normal;

            //位置
            this.SetValue(Canvas.TopProperty, 100.0);
            // The window opens at a fixed spot on the hosting canvas, 200 from the left and 100
            // from the top.
            this.SetValue(Canvas.LeftProperty, 200.0);
            this.HasMinimazeButton = true;
        }

        public override void Refresh()
        {

            //OKボタン
            this.OKButton.IsEnabled = !MainPage.GetMainViewControl()
           .masterMenu.IsReadOnlyScneario;

            // An existing command pins the type list to that single command, so its type cannot be
            // changed; a new command offers the list from GetCommandList(false).
            if (CommandData != null)
            {
                editManagerControl1.comboBoxType.ItemsSource = new List<BaseCommand>() { CommandData };
                textBoxNotifier.Text = CommandData.ServiceNotifierCharacterId;
            }
            else
            {
                editManagerControl1.comboBoxType.ItemsSource = EditableUtility.GetCommandList(false);
            }
            // Index 0 is either the pinned command or the first type in the list.
            editManagerControl1.comboBoxType.SelectedIndex = 0;
        }

        void CommandChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Refresh();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Auto-complete is updated from the editor's data before DataReflect and Commit run.
            AutoCompleteManager.Update(CommandControl.EditableData,
            CommandControl.EditableDataPreview, AutoCompleteType.Event);


            CommandControl.DataReflect();

            CommandControl.Commit();

            // CommandData is read only after Commit, so it carries the committed values.
            CommandData = this.CommandControl.EditableData;

            // An empty notifier box leaves the command's existing notifier id unchanged.
            if (!string.IsNullOrEmpty(this.textBoxNotifier.Text))
            {
                this.CommandData.ServiceNotifierCharacterId =
                this.textBoxNotifier.Text;
            }
            
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {  
            this.DialogResult = false;
        }

        private void buttonPreview_Click(object sender, RoutedEventArgs e)
        {
            //実行中のイベントを停止
            if (UserDataManager.CurrentEventInvoker != null)
            {
                UserDataManager.CurrentEventInvoker.Break();
            }

            //属性へ
            CommandControl.DataReflect();

            // The preview data is what gets run, and the notifier override is applied to the value
            // returned by CloneExtend.
            var command = CommandControl.EditableDataPreview.CloneExtend(true);
            if (!string.IsNullOrEmpty(this.textBoxNotifier.Text))
            {
                command.ServiceNotifierCharacterId =
                this.textBoxNotifier.Text;
            }

            // The one command is wrapped in a fresh EventData so it can be run as an event of its
            // own.
            EventData eventData = new EventData();
            eventData.CommandList.Add(command);       


            //権限情報をとる
            CharacterScenario sce = UserDataManager.GetCharacterScenario(
                UserDataManager.ScenarioData.Id);

            
            //実行する
            var experience = new EventInvoker(
            eventData.CloneExtend(), 
                UserDataManager.ScenarioData.Id,
            sce.Scenario.Password);

            // The event runs with the current scenario's id and that scenario's password, taken
            // from the user's CharacterScenario.
            experience.LoadEvent(true);
        }

        private void splitButtonInvoke_Click(object sender, RoutedEventArgs e)
        {
            //権限情報をとる
            CharacterScenario sce = UserDataManager.GetCharacterScenario(
           UserDataManager.ScenarioData.Id);

            EventData eventData = new EventData();

            // The editor's fields must be reflected before its preview data is read.
            CommandControl.DataReflect();

           
            eventData.CommandList.Add(CommandControl.EditableDataPreview);
          string x=  SerializeUtility.Serialize<EventData>(eventData);
        }

        private void buttonInvoke_Click(object sender, RoutedEventArgs e)
        {
            //イベントデータを渡す

            //権限情報をとる
            CharacterScenario sce = UserDataManager.GetCharacterScenario(
            UserDataManager.ScenarioData.Id);

            EventData eventData = new EventData();

            CommandControl.DataReflect();

            eventData.CommandList.Add(CommandControl.EditableDataPreview);
            // The event travels to the server as serialized text, together with the user's token
            // and EventInvokerType.Board. The call is asynchronous, so this handler returns before
            // the server responds.
            string text = SerializeUtility.Serialize<EventData>(eventData);

            //サーバー経由で実行する
            UserDataManager.QuestNotesClient.CharacterInvokeEventDataAsync(
                UserDataManager.UserToken, EventInvokerType.Board, null, text,
            null, null, false);
        }
    }
}
