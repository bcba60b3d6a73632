/*
 * Defines an editable command that moves a map object to a target point. Invoke calls the base,
 * queues Run through AsyncUtility.DispatcherBeginInvoke and returns TaskSource's task. Run
 * resolves the target ID and coordinates against the event invoker and, in relative mode, offsets
 * them by the character's current position. It then calls JumpObject or MoveObject on the main
 * view's map. The task always completes with true, whether the move succeeds, fails, or is still
 * running when IsWait is off.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Attribute;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Window;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
    [Header("オブジェクトの移動")]
    [Description("オブジェクトを移動させます。")]
    [EditableControl(typeof(MoveCommandControl))]
    public class MoveCommand : BaseCommand
    {
        [Header("対象ID")]
        [Description("移動させるオブジェクトのIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.TextBox)]
        public string TargetId { get; set; }

        [Header("X")]
        [Description("移動先となるX座標を設定します。")]
        [CommandControlMember(CommandControlMemberType.SelectReplace)]
        public string LocationX { get; set; }

        [Header("Y")]
        [Description("移動先となるY座標を設定します。")]
        [CommandControlMember(CommandControlMemberType.SelectReplace)]
        public string LocationY { get; set; }

        [Header("ジャンプ移動")]
        [Description("位置を直接移動させるかどうかを設定します。")]
        public bool IsJump { get; set; }

        [Header("待機")]
        [Description("移動が終了するまで待機するかどうかを設定します。")]
        public bool IsWait { get; set; }

        [Header("相対移動")]
        [Description("現在の位置を起点に移動させます。")]
        public bool IsRelative { get; set; }

        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.OwnWithQuest; }
        }

        /// <summary>
        /// Shows the raw TargetId and coordinate text, not the values resolved at run time.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[{0}]　オブジェクトID:{1}　位置:{2},{3}",
                Name, TargetId, LocationX, LocationY);
        }

        /// <summary>
        /// Coordinates start as the text "0" and the target as an empty string. They stay strings
        /// because Run passes them through GetLocation and ReplaceAllSpecialText before use.
        /// </summary>
        public MoveCommand()
        {
            LocationX = "0";
            LocationY = "0";
            TargetId = "";
            IsRelative = false;
            IsJump = false;
            IsWait = false;
        }

        public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // Run is queued rather than called inline, and only Run completes TaskSource, so the
            // returned task is how a caller learns the command has finished.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);

            return this.TaskSource.Task;
        }

        private async void Run(EventInvoker eventInvoker)
        {
            try
            {
                //移動先
                Point point = EventUtility.GetLocation(LocationX, LocationY, eventInvoker);
                string targetId = TextUtility.ReplaceAllSpecialText(TargetId, eventInvoker);
                
                // Relative mode adds the character's current position to the resolved point. For
                // example, a resolved (5, -2) with the character at (10, 20) targets (15, 18).
                if (this.IsRelative)
                {
                    //相対移動の場合は現在位置を起点にする
                    Character character = ServiceDataManager.GetCharacter(targetId);
                    point.X += character.LocationX;
                    point.Y += character.LocationY;
                }

                //処理中ならtrue
                bool isNeedNotify = eventInvoker.IsNeedNotify(this);

                // A jump ignores IsWait; only the MoveObject path can be awaited.
                if (this.IsJump)
                {
                    //ジャンプの場合はオブジェクトを直接再描画する
                    MainPage.GetMainViewControl().mapContainer1.map1.JumpObject(targetId, point, isNeedNotify);
                }
                else
                {
                    Task<bool> task = MainPage.GetMainViewControl().mapContainer1.map1.MoveObject(targetId, point, isNeedNotify);
                    // Without IsWait the move task is left running and the command completes at
                    // once. With IsWait, completion waits for MoveObject's task.
                    if (this.IsWait)
                    {
                        await task;
                    }
                }
                // Reached once the move is started, or finished when waited on. The catch below
                // also reports true, so a missing object or a failed lookup never fails the
                // command.
                this.TaskSource.TrySetResult(true);
            }
            catch
            {
                //エラー起きてもスルー
                //例：対象にしたオブジェクトがなくなった場合など
                this.TaskSource.TrySetResult(true);
            }
        }
    }
}
