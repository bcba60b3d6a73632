/*
 * Switches the tactics board between an active and an inactive scene. Invoke calls the base,
 * queues Run through the dispatcher helper and returns TaskSource.Task. Run activates by sending a
 * RoundInitializeMessage when IsActivate is true, the round is 0 and the board allows activation.
 * It deactivates by calling EndRoundAsync from a worker when IsActivate is false and the round is
 * not 0. Any other combination completes the task with false; in the two switching branches Run
 * only sends the request and does not itself set the task result.
 */
using System;

using questnotesWebSite.Data;
using questnotesWebSite.Effect;
using questnotesWebSite.Manager;
using QuestNotesCommon.Attribute;
using System.Threading.Tasks;
using System.Windows.Controls;
using questnotesWebSite.Utility;
using QuestNotesCommon.Message;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// シーンの切り替えを行うコマンド
    /// </summary>
    [Header( "シーンの変更" )]
    [Description( "アクティブシーン・非アクティブシーンを切り替えます。" )]
    [questnotesWebSite.Attribute.EditableControl( typeof( Controls.CommandControl.SceneCommandControl ) )]
    public class SceneCommand : BaseCommand
    {
        #region プロパティ

        /// <summary>
        /// アクティブにするかどうかを表す値を取得または設定します。
        /// </summary>
        [Description("アクティブシーンにするか非アクティブシーンにするかを設定します。")]
        [Header("アクティブ")]
        public bool IsActivate { get; set; }

        #endregion
        
        #region クラス作成

        /// <summary>
        /// クラスの新しいインスタンスを作成します。
        /// </summary>
        public SceneCommand()
        {
            // A newly created command activates by default.
            IsActivate = true;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="eventInvoker">このイベントを呼び出したイベント呼び出し情報</param>
        public override Task<bool> Invoke( EventInvoker eventInvoker )
        {
            base.Invoke( eventInvoker );

            AsyncUtility.DispatcherBeginInvoke( Run, eventInvoker );

            return TaskSource.Task;
        }

        private void Run( EventInvoker eventInvoker )
        {
            // Round 0 counts as inactive. For example, IsActivate true with Round 3 fails this
            // test and the next one, so it falls through to the false result.
            if ( IsActivate == true && MainPage.GetMainViewControl().TacticsWindow.Round == 0 && UserDataManager.BoardData.IsAllowActivate )
            {
                // With no notification needed, neither switching branch sends anything, and the
                // task is not completed here either.
                if ( eventInvoker.IsNeedNotify( this ) )
                {
                    //アクティブ
                    var msg = new RoundInitializeMessage();
                    UserDataManager.QuestNotesClient.SendMessage( msg );
                }
            }
            else if ( IsActivate == false && MainPage.GetMainViewControl().TacticsWindow.Round != 0 )
            {
                //非アクティブ
                if ( eventInvoker.IsNeedNotify( this ) )
                {                   
                    // The end-round call runs on a worker and is not awaited.
                    AsyncUtility.InvokeByWorker( ()=>
                    {
                        UserDataManager.QuestNotesClient.EndRoundAsync( UserDataManager.UserToken );
                    } );
                }
            }
            else
            {
                // Reached when the requested state does not fit the current round, or when
                // activation is not allowed by the board data.
                TaskSource.TrySetResult(false);
            }
        }

        #endregion

        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows Name and the IsActivate flag.
            return string.Format( "[{0}] アクティブ：{1} ", Name, IsActivate );
        }

    }
}
