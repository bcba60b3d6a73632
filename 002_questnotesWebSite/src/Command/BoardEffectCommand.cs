/*
 * Applies a list of effect data at a board position to a target character id while an event runs.
 * Invoke calls the base, queues Run through the dispatcher helper and returns TaskSource.Task,
 * which Run later completes with true. Run turns the X/Y text and the target id into concrete
 * values through the event utilities, builds action data from Effects and creates result data from
 * it. When there is a result, Run hides the tactics wait window, starts showing the result and
 * broadcasts the effect from a worker. All of this happens only when the event invoker reports
 * that this command needs notifying.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Effect;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
    /// <summary>
    /// エフェクトを掛けるコマンド
    /// </summary>
    [Header( "エフェクト" )]
    [Description( "キャラクターにダメージや状態変化などの効果を与えます。" )]
    [questnotesWebSite.Attribute.EditableControl( typeof( Controls.CommandControl.BoardEffectCommandControl ) )]
    public class BoardEffectCommand : BaseCommand
    {
        #region プロパティ

        /// <summary>
        /// コマンドの呼び出し種別を取得します。
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.OwnWithQuest;
            }
        }

        /// <summary>
        /// 対象のキャラクターのIDを取得または設定します。
        /// </summary>
        [Header( "対象ID" )]
        [CommandControlMember( CommandControlMemberType.String )]
        [Description( "対象のキャラクターのIDを指定します。" )]
        public string TargetCharacterId { get; set; }

        /// <summary>
        /// X座標を表すCommandのメンバを取得または設定します。
        /// </summary>
        [CommandControlMember( CommandControlMemberType.Text )]
        [Description( "エフェクトの対象となるX座標を設定します。" )]
        [QuestNotesCommon.Attribute.Header( "X" )]
        public string LocationX { get; set; }

        /// <summary>
        /// Y座標を表すCommandのメンバを取得または設定します。
        /// </summary>
        [CommandControlMember( CommandControlMemberType.Text )]
        [QuestNotesCommon.Attribute.Header( "Y" )]
        [Description( "エフェクトの対象となるY座標を設定します。" )]
        public string LocationY { get; set; }

        /// <summary>
        /// 効果の一覧を取得または設定します。
        /// </summary>
        public List<ServiceReference1.EffectData> Effects { get; set; }

        #endregion

        #region クラス作成

        public BoardEffectCommand()
        {
            // The constructor sets an empty list and empty strings, so Run and ToString do not see
            // null here unless a caller assigns null later.
            Effects = new List<ServiceReference1.EffectData>();
            LocationX = "";
            LocationY = "";
            TargetCharacterId = "";
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コマンドを実行します。
        /// </summary>
        /// <param name="eventInvoker">このイベントを呼び出したイベント呼び出し情報</param>
        public override System.Threading.Tasks.Task<bool> Invoke( EventInvoker eventInvoker )
        {
            // base.Invoke runs before Run is queued. The task returned below is the one that Run
            // completes.
            base.Invoke( eventInvoker );

            // Run is queued instead of called inline, so Invoke hands back the pending task at
            // once and Run executes afterwards.
            AsyncUtility.DispatcherBeginInvoke( Run, eventInvoker );

            return TaskSource.Task;
        }

        private void Run( EventInvoker eventInvoker )
        {
            // When no notification is needed, the effect step is skipped, but the task still
            // completes with true at the end of Run.
            if ( eventInvoker.IsNeedNotify( this ) )
            {
                // Both coordinates are text resolved against the event invoker. The point is later
                // cast to int, which truncates toward zero, so 2.7 becomes 2.
                var location = EventUtility.GetLocation( LocationX, LocationY, eventInvoker );

                // Special text in the id is replaced before the id is used, so the action data
                // gets the resolved id and not the raw setting.
                var targetging = TextUtility.ReplaceAllSpecialText( TargetCharacterId, eventInvoker );
                var character = ServiceDataManager.GetCharacter( targetging );

                var actionData = ActionUtility.CreateActionDataFromEffect( targetging, (int)location.X, (int)location.Y, Effects );

                // Targets are set on the action data before the result is created from it.
                actionData.SetTargetEach();
                var result = actionData.CreateResultData();

                // A null result means nothing is shown or broadcast, and the command still reports
                // success.
                if ( result != null )
                {
                    // The wait window is collapsed before the result display starts.
                    MainPage.GetMainViewControl().TacticsWindow.WaitWindow.Visibility = System.Windows.Visibility.Collapsed;

                    ResultUtility.StartShowResultAsync( result, false );

                    Action act = () =>
                    {
                        // The broadcast runs on a worker and is not awaited, so its outcome has no
                        // effect on the value this command's task completes with.
                        UserDataManager.QuestNotesClient.BroadcastEffectAsync( UserDataManager.UserToken, result, false );
                    };
                    AsyncUtility.InvokeByWorker( act );
                }
            }
            // Every path through Run reaches this line, so the command's task result is always
            // true.
            TaskSource.TrySetResult( true );
        }

        /// <summary>
        /// 文字列に変換します。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only Name and the raw, unresolved target id are shown.
            return string.Format( "[{0}]　対象ID:{1}　　", Name, TargetCharacterId );
        }

        #endregion
    }
}
