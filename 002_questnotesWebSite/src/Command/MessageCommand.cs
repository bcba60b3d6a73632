/*
 * Runs one script-event message step: it shows Content in a viewer chosen by Type, may collect
 * player input or a choice, and completes TaskSource when the step is done. Invoke hands off to
 * ShowMessage, which either writes to the chat log and finishes at once or attaches a viewer
 * (conversation window, bar, page panel or notify dialog) and stores Invoker and Viewer. Later
 * calls such as CallNext, SetInputVariable and InvokeSelection rely on those two fields to store
 * input in a variable, run an option's event or complete the task. InvokeAsBackground shows
 * nothing and follows only the last option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Xml.Serialization;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Menu;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// The attributes tie this command to the MessageCommandControl editor and carry the Japanese
    /// labels shown for it.
    /// </summary>
    [EditableControl(typeof(MessageCommandControl))]
    [Header("メッセージの表示")]
    [Description("メッセージを表示させます。")]
    public class MessageCommand : ParentCommandBase,ICommandRequireOperation
    {
        #region プロパティ

        private String content;
        private String thumbnail;

        [Header("コンテンツ")]
        [Description("表示するメッセージの内容を入力します。")]
        public String Content
        {
            get { return content; }
            set { content = value; }
        }
        [Header("サムネイル")]
        [Description("表示するサムネイルを選択します。")]
        [CommandControlMember(CommandControlMemberType.Thumbnail)]
        public String Thumbnail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        /// <summary>
        /// ShowMessage chooses the viewer from this value: Log writes to chat, Window, Bar and Page
        /// reuse shared viewers, and any other value opens a new NotifyChildWindow.
        /// </summary>
        private MessageType messageType;//メッセージタイプ（チャットウィンドウ、個別ウィンドウ）
        [Header("タイプ")]
        [Description("メッセージ表示の種類を選択します。")]
        public MessageType Type
        {
            get { return messageType; }
            set { messageType = value; }
        }

        /// <summary>
        /// CallNext uses this to decide what a returned value means: Text, NumberOnly, Skill and
        /// Item store it in a variable, and Selection treats it as an event id. For the notify
        /// viewer, OKCancel only changes the buttons.
        /// </summary>
        private InputDataType inputDataType;//入力データタイプ
        [Header("ユーザー入力")]
        [Description("プレイヤーに入力を求めるデータの種類を選択します。")]
        public InputDataType InputDataType
        {
            get { return inputDataType; }
            set { inputDataType = value; }
        }

        /// <summary>
        /// May contain special text, so it is always passed through ReplaceAllSpecialText with the
        /// invoker before it is used as a variable id.
        /// </summary>
        private String targetId;//対象変数ID
        [Header("保存先変数ID")]
        [Description("プレイヤーが入力するデータを保存する変数のIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.VarialbeReference)]
        public String TargetVariableId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        /// <summary>
        /// InvokeAsBackground looks only at the last entry of this list.
        /// </summary>
        private List<Option> options;//選択肢イベントリスト

        [Header("選択肢")]
        [Description("選択肢を追加・削除します。")]
        public List<Option> Options
        {
            get { return options; }
            set { options = value; }
        }

        public override CommandInvokeType CommandInvokerType
        {
            get { return Command.CommandInvokeType.None; }
        }

        /// <summary>
        /// XmlIgnore keeps the runtime viewer out of the serialized command. ShowMessage sets it,
        /// and Break, CallNext, OnChangedProcessMode and SetInputVariable use it.
        /// </summary>
        [XmlIgnore]
        public IMessageViewer Viewer { get; set; }

        #endregion

        /// <summary>
        /// Defaults avoid null strings and lists, so ToString's Content.Length and Options.Count in
        /// ShowMessage work on a new command.
        /// </summary>
        public MessageCommand()
        {
            TargetVariableId = "";
            this.InputDataType = Command.InputDataType.None;
            Content = "";
            Thumbnail = "";
            Options = new List<Option>();
            Type = MessageType.Window;
        }

        /// <summary>
        /// Background path with no UI. If the last option has an EventId, that event runs. If its
        /// EventId is empty, completion is signalled through Invoker.TrySetResultCurrentTask and
        /// not through TaskSource. With no options, TaskSource completes with true at once.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {
            this.Invoker = eventInvoker;

            // A TaskCompletionSource can complete only once, so each background run gets a new one
            // to return a task that is still pending.
            this.TaskSource = new TaskCompletionSource<bool>();

            var lastOption = this.Options.LastOrDefault();
            if (lastOption != null)
            {
                if (!String.IsNullOrEmpty(lastOption.EventId))
                {
                    InvokeEvent(lastOption.EventId);
                }
                else
                {
                    Invoker.TrySetResultCurrentTask(true);
                }
            }
            else
            {
                TaskSource.TrySetResult(true);
            }

            return TaskSource.Task;
        }

        /// <summary>
        /// The returned task stays pending until ShowMessage or a later viewer call such as
        /// CallNext completes TaskSource.
        /// </summary>
        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            
            ShowMessage(eventInvoker);
            
            return TaskSource.Task;
        }

        private void ShowMessage(EventInvoker eventInvoker)
        {
			// Log messages always go to chat. In Skip mode, a message with no input and no options
			// also goes to chat, and the task completes at once so skipping never waits for the
			// player.
			if(Type == MessageType.Log ||
				(eventInvoker.EventProcessMode == EventProcessMode.Skip && this.InputDataType == Command.InputDataType.None && Options.Count == 0))
			{
                var content = TextUtility.ReplaceAllSpecialText(Content, eventInvoker);
				MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, content, Enums.SystemColors.System);    
				this.TaskSource.TrySetResult(true);
			}
			else
			{
				// Kept so that later calls (CallNext, SetInputVariable, InvokeSelection) can
				// resolve special text and run events against the same invoker.
				Invoker = eventInvoker;

				if(Type == MessageType.Window)
				{
					ConversationChildWindow.Show(this);
					Viewer = ConversationChildWindow.Instance;
                    // Focus moves to the message only when the player is not typing in a TextBox
                    // or using a context menu, so a new message does not take over keyboard input.
                    if(!(FocusManager.GetFocusedElement() is TextBox) && !(FocusManager.GetFocusedElement() is ContextMenuBase))
                    {
                        ConversationChildWindow.Instance.Focus();
                    }
				}
				else if(this.Type == MessageType.Bar)
				{
					// The bar window is created once, cached on the main view and reused by later
					// Bar messages.
					var barWindow = MainPage.GetMainViewControl().BarWindow;
					if(barWindow == null)
					{
						barWindow = new BarMessageWindow();
						MainPage.GetMainViewControl().BarWindow = barWindow;
					}
					this.Viewer = barWindow;
                    Viewer.MessageCommand = this;
					WindowManager.ShowStaticWindow(barWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Bottom);
                    if(!(FocusManager.GetFocusedElement() is TextBox) && !(FocusManager.GetFocusedElement() is ContextMenuBase))
                    {
                        barWindow.Focus();
                    }
				}
				else if(this.Type == MessageType.Page)
				{
					// The page viewer is an existing panel on the main view, and Refresh redraws
					// it from this command.
					this.Viewer = MainPage.GetMainViewControl().pageMessageControl;
                    Viewer.MessageCommand = this;
					Viewer.Refresh();
				}
				else
				{
                    // For this type Thumbnail holds a NotifyChildWindowType name, matched without
                    // regard to case; a name that is not in the enum is not treated as a tutorial.
                    NotifyChildWindowType notifyType;
                    // Thumbnail is parsed as a notify type. A Tutorial notice is skipped and
                    // completes at once unless IsEnableTutorial is true, so both false and null
                    // suppress it.
                    if(System.Enum.TryParse(Thumbnail, true, out notifyType) && notifyType == NotifyChildWindowType.Tutorial && (UserDataManager.ConfigData.IsEnableTutorial == false || UserDataManager.ConfigData.IsEnableTutorial == null))
                    {
                        this.TaskSource.TrySetResult(true);
                    }
                    else
                    {
                        NotifyChildWindow window = new NotifyChildWindow();
                        this.Viewer = window;

                        // Here completion comes from the dialog closing, whichever button was
                        // pressed, not from CallNext.
                        window.Closed += (s, e) => { this.TaskSource.TrySetResult(true); };
                        if (this.InputDataType == Command.InputDataType.OKCancel)
                        {
                            window.ButtonType = NotifyChildWindowButton.OKCancel;
                        }
                        window.MessageContent = TextUtility.ReplaceAllSpecialText(Content, eventInvoker);
                        window.ShowDialog();
                        Viewer.MessageCommand = this;
                        Viewer.Refresh();
                    }
				}
			}
        }

        /// <summary>
        /// Writes the viewer's current input into the resolved target variable only for the four
        /// value-entry types and only when a target id is set. It never completes the task.
        /// </summary>
        public void SetInputVariable()
        {
            if (!String.IsNullOrEmpty(TargetVariableId))
            {
                if(this.InputDataType == Command.InputDataType.NumberOnly ||
                    this.InputDataType == Command.InputDataType.Text ||
                    this.InputDataType == Command.InputDataType.Item ||
                    this.InputDataType == Command.InputDataType.Skill)
                {
                    VariableUtility.SetVariableData(TextUtility.ReplaceAllSpecialText(TargetVariableId, Invoker), Viewer.GetInputValue(), Invoker);
                }
            }
        }

        /// <summary>
        /// Personal invocations, or a character with no party, run the chosen event locally.
        /// Otherwise the choice goes to the server on a worker thread as a party go-next with this
        /// command's Id, and nothing runs locally here.
        /// </summary>
        public void InvokeSelection(String eventId)
        {
            if (Invoker.InvokerType == EventInvokerType.Personal || UserDataManager.UsingCharacter.Party == null)
            {
                InvokeEvent(eventId);
            }
            else
            {
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, EventInvokerType.Party, this.Id, eventId);
                });
            }
        }

        /// <summary>
        /// A Log, skipped or background message leaves Viewer null, so only a shown viewer is
        /// broken.
        /// </summary>
        public override void Break()
        {
            base.Break();
            if(Viewer != null)
            {
                Viewer.Break();
            }
        }

        /// <summary>
        /// Closes the viewer, then routes the value. Example: with NumberOnly and value "42", "42"
        /// is stored in the resolved target variable and the task completes. With Selection and
        /// value "E1", event E1 runs and this method leaves the task alone. An empty value or any
        /// other type completes with true. With no viewer, nothing happens.
        /// </summary>
        public override void CallNext(String value)
        {
            if (Viewer != null)
            {
                Viewer.Break();

				if (!String.IsNullOrEmpty(value))
                {
                    if (this.InputDataType == Command.InputDataType.Text
                        || this.InputDataType == Command.InputDataType.NumberOnly
                        || this.InputDataType == Command.InputDataType.Skill
                        || this.InputDataType == Command.InputDataType.Item)
                    {
                        VariableUtility.SetVariableData(TextUtility.ReplaceAllSpecialText(TargetVariableId, Invoker), value, Invoker);
                        TaskSource.TrySetResult(true);
                    }
                    else if (this.InputDataType == Command.InputDataType.Selection)
                    {
                        InvokeEvent(value);
                    }
                    else
                    {
                        TaskSource.TrySetResult(true);
                    }
                }
                else
                {
                        TaskSource.TrySetResult(true);
                }
            }
        }

        /// <summary>
        /// Gives the viewer its own current text so it can redraw it after the process mode
        /// changes.
        /// </summary>
        public override void OnChangedProcessMode()
        {
            if(Viewer != null)
            {
                Viewer.OnChangedProcessMode(Viewer.GetCurrentText());
            }
        }

		/// <summary>
		/// Content is cut to its first 30 characters. For example, a 45-character message shows
		/// only 30.
		/// </summary>
		public override string ToString()
		{
			var text = Content;
			if (Content.Length > 30)
			{
				text = text.Remove(30);
			}
			return string.Format("[{0}] コンテント：{1}　サムネイル：{2}　タイプ：{3}", Name, text, Thumbnail, InputDataType);
		}
    }

	/// <summary>
	/// One choice for a message: Text is the label, and EventId is the event run when it is picked
	/// or when it is the last option in background mode.
	/// </summary>
	public class Option
	{
		private String text;
		private String eventId;

		public String Text
		{
			get { return text; }
			set { text = value; }
		}
		public String EventId
		{
			get { return eventId; }
			set { eventId = value; }
		}
	}
}
