/*
 * Sets the current board as the character's home point. Invoke first checks that the board's id
 * starts with "http" and that the board data is isolated by party. If either check fails, it shows
 * an error notice and completes. If no home point is set yet, it sends the set-home-point request
 * with no prompt and completes. Otherwise it opens an OK/Cancel dialog, and window_Closed
 * completes the task, sending the request only on OK. Callers await TaskSource's task, so in the
 * confirmation branch they wait until the dialog closes.
 */
using System;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// 行動コマンド: ホームポイントへ設定
    /// </summary>
    [HeaderAttribute ("ホームポイントへ設定")]
    [DescriptionAttribute ("現在のボードをホームポイントに設定させます。")]
    [EditableControl (typeof (NoArgumentCommandControl))]
    public class HomePointCommand : BaseCommand, ICommandRequireOperation
    {
        /// <summary>
        /// 文字列化する。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString ()
        {
            // Renders the command name in square brackets, so a Name of X gives "[X]".
            return string.Format ("[{0}]", Name);
        }

        /// <summary>
        /// Assigned only in the confirmation branch of Invoke, just before the dialog opens.
        /// </summary>
        public EventInvoker EventInvoker { get; set; }

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="eventInvoker">イベント呼び出し元</param>
        public override Task<bool> Invoke (EventInvoker eventInvoker)
        {
            // The base Invoke runs first, but its returned task is ignored; this method returns
            // TaskSource's task.
            base.Invoke (eventInvoker);
            // Both conditions must hold. A board id that does not start with "http", or a board
            // not isolated by party, goes to the error branch.
            if (UserDataManager.UsingCharacter.Board.Id.StartsWith ("http")
                   && UserDataManager.BoardData.IsIsolatedByParty)
            {
                // When HomePoint is null or empty, the board is set without asking for
                // confirmation.
                if (string.IsNullOrEmpty (UserDataManager.UsingCharacter.PlayerCharacter.HomePoint))
                {
                    // The request carries the user token and the board's original id. TaskSource
                    // is completed right after InvokeByWorker returns, so callers do not wait on
                    // the service reply.
                    AsyncUtility.InvokeByWorker (() =>
                        {
                            UserDataManager.QuestNotesClient.CharacterSetHomePointAsync
                                (
                                    UserDataManager.UserToken,
                                    UserDataManager.UsingCharacter.Board.GetOriginalId ()
                                );
                        }, false);
                    TaskSource.TrySetResult (true);
                } else
                {
                    this.EventInvoker = eventInvoker;

                    NotifyChildWindow window = new NotifyChildWindow ();
                    string homePointId = UserDataManager.UsingCharacter.Board.GetOriginalId ();
                    // The message names the board by BoardData.Name.
                    window.MessageContent = string.Format (
                        "[{0}]をホームポイントに設定しますか？",
                        UserDataManager.BoardData.Name,
                        homePointId
                    );
                    window.ButtonType = NotifyChildWindowButton.OKCancel;
                    window.NotifyType = NotifyChildWindowType.Info;
                    // This branch completes only in window_Closed, so the handler is attached
                    // before the window is shown.
                    window.Closed += new EventHandler (window_Closed);

                    WindowManager.ShowFloatbleWindow (
                        window,
                        WindowPositionHorizontal.Center,
                        WindowPositionVertical.Center,
                        null
                    );
                }
            } else
            {
                NotifyChildWindow window = new NotifyChildWindow ();
                window.MessageContent = string.Format (
                    "[{0}]はホームポイントに設定できません。",
                    UserDataManager.BoardData.Name
                );
                window.ButtonType = NotifyChildWindowButton.OK;
                window.NotifyType = NotifyChildWindowType.Error;

                WindowManager.ShowFloatbleWindow (
                    window,
                    WindowPositionHorizontal.Center,
                    WindowPositionVertical.Center,
                    null
                );
                // The error notice is not awaited; the task completes with true while the notice
                // is still open.
                TaskSource.TrySetResult (true);
            }
            return TaskSource.Task;
        }

        public override Task<bool> InvokeAsBackground (EventInvoker eventInvoker)
        {
            return null;
        }

        /// <summary>
        /// Runs when the confirmation dialog closes, and a null DialogResult counts as cancel. Both
        /// OK and Cancel complete the task with true, so the result does not tell them apart.
        /// </summary>
        void window_Closed (object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            if (window.DialogResult ?? false)
            {
                AsyncUtility.InvokeByWorker (() =>
                    {
                        UserDataManager.QuestNotesClient.CharacterSetHomePointAsync
                            (
                                UserDataManager.UserToken,
                                UserDataManager.UsingCharacter.Board.GetOriginalId ()
                            );
                    }, false);
            }
            TaskSource.TrySetResult (true);
        }
    }
}
