/*
 * Defines the script command that shows or hides a built-in part of the main view: the party list,
 * guest panel, utility menu, board, chat window, help text, shortcuts, page message or bar window.
 * Invoke queues Run through AsyncUtility.DispatcherBeginInvoke. Run maps ControlType to the
 * matching element of the main view control and sets its visibility, then completes the task.
 * Unlike ControlCommandBase, it keeps no element registry and has no target ID.
 */
using questnotesWebSite.Controls;
using questnotesWebSite.Extend;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using questnotesWebSite.Data;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Attribute;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
    //------------------------------------------------------------------------------
    //! @brief		システムコントロールを制御するコマンドクラスです
    //!
    //------------------------------------------------------------------------------
    [Description("システムコントロールを操作します。")]
    [EditableControl(typeof(SystemControlCommandControl))]
    [Header("システムコントロールの操作")]
    public class SystemControlCommand : BaseCommand
    {
        [Header("コントロール")]
        [Description("コントロールの種類を設定します。")]
        public SystemControlType ControlType
        {
            get;
            set;
        }

        /// <summary>
        /// Reuses the Show and Hide values of ControlCommandBase.ControlCommandType.
        /// </summary>
        [Header("タイプ")]
        [Description("操作の種類を設定します。")]
        public ControlCommandBase.ControlCommandType ControlCommandType { get; set; }

        public SystemControlCommand()
        {
            // By default the command shows the board.
            ControlType = SystemControlType.Board;
            ControlCommandType = ControlCommandBase.ControlCommandType.Show;
        }


        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // The returned task completes only once the queued Run calls TrySetResult.
            AsyncUtility.DispatcherBeginInvoke((@event) => this.Run(@event), eventInvoker);
            return TaskSource.Task;
        }


        private void Run(EventInvoker eventInvoker)
        {
            // Any value other than Hide means Visible. Hide maps to Collapsed, so the hidden part
            // takes no layout space.
            Visibility visible = Visibility.Visible;
            if (this.ControlCommandType == ControlCommandBase.ControlCommandType.Hide)
            {
                visible = Visibility.Collapsed;
            }

            if (this.ControlType == SystemControlType.PartyGrid)
            {
                MainPage.GetMainViewControl().listBoxParty.Visibility = visible;
            }
            else if (this.ControlType == SystemControlType.GuestGrid)
            {
                MainPage.GetMainViewControl().stackPanelGuest.Visibility = visible;
            }
            else if (this.ControlType == SystemControlType.Menu)
            {
                // For the menu, only the inner utility menu panel is switched, not the whole
                // utility button control.
                MainPage.GetMainViewControl().utilityButtonMenu.stackPanelUtilityMenu.Visibility = visible;
            }
            else if (this.ControlType == SystemControlType.Board)
            {
                // The board is switched through ChangeBoardVisible instead of by setting a
                // Visibility property directly.
                MainPage.GetMainViewControl().ChangeBoardVisible(visible);
            }
            else if (this.ControlType == SystemControlType.MessageLog)
            {
                MainPage.GetMainViewControl().ChatChildWindow.Visibility = visible;
            }
            else if (ControlType == SystemControlType.Help)
            {
                MainPage.GetMainViewControl().helpTextControl1.Visibility = visible;
            }
            else if (ControlType == SystemControlType.Shortcut)
            {
                MainPage.GetMainViewControl().actionShortcutControl1.Visibility = visible;
            }
            else if (ControlType == SystemControlType.Page)
            {
                MainPage.GetMainViewControl().pageMessageControl.Visibility = visible;
            }
            else if (ControlType == SystemControlType.BarMessage)
            {
                MainPage.GetMainViewControl().BarWindow.Visibility = visible;
            }

            // Reached for every ControlType. An unmatched value changes nothing but still
            // completes the task.
            TaskSource.TrySetResult(true);
        }

        public override string ToString()
        {
            return String.Format("[{0}]　対象：{1}", Name, ControlType);
        }


    }
}
