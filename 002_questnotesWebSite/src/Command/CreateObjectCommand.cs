/*
 * Creates a board character from a command. Invoke queues Run through
 * AsyncUtility.DispatcherBeginInvoke and returns TaskSource.Task, and Run completes that task with
 * true on every path, early exits included. Run turns the X/Y expressions into a point and moves
 * it to the nearest free spot unless Stacks is set. Only when the event invoker reports that this
 * command needs notifying does Run reject a duplicate PrivateId and then send a creation request.
 * IsLocal chooses between building the character from a scenario character found by
 * BaseCharacterId and having the server build it from that id.
 */
using System.Windows;
using System.Linq;
using System.Xml.Serialization;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Command
{
    [HeaderAttribute("オブジェクトの作成")]
    [DescriptionAttribute("新たにオブジェクトを作成します。")]
    [EditableControl(typeof(CreateObjectCommandControl))]
    public class CreateObjectCommand : BaseCommand , IBoardObjectCommand
    {

        #region プロパティ

        [HeaderAttribute("ID")]
        [DescriptionAttribute("作成するオブジェクトに割り当てるIDを指定します。")]
        [CommandControlMember(CommandControlMemberType.TextBox)]
        public string PrivateId { get; set; }

        [HeaderAttribute("X")]
        [DescriptionAttribute("作成するオブジェクトのX座標を指定します。")]
        [CommandControlMember(CommandControlMemberType.Location)]
        public string LocationX { get; set; }

        [DescriptionAttribute("作成するオブジェクトのY座標を指定します。")]
        [CommandControlMember(CommandControlMemberType.Location)]
        [HeaderAttribute("Y")]
        public string LocationY { get; set; }


        [HeaderAttribute("スタック")]
        [DescriptionAttribute("指定した位置にオブジェクトがある場合、重ねるかどうかを設定します。")]
        public bool Stacks { get; set; }


        [DescriptionAttribute("作成するオブジェクトのプロパティを設定します。")]
        [HeaderAttribute("プロパティ" )]
        public ServiceReference1.BoardObject BoardObject { get; set; }

        /// <summary>
        /// Set to true in the constructor. When true, Run sends a character based on the local
        /// scenario character list. When false, the server creates the character from
        /// BaseCharacterId and also receives IsBoss.
        /// </summary>
        public bool IsLocal { get; set; }

        [CommandControlMember(CommandControlMemberType.None)]
        public string BaseCharacterId { get; set; }

        /// <summary>
        /// This is not serialized, so a command loaded from XML starts with false. Only the
        /// server-side creation path reads it.
        /// </summary>
        [XmlIgnore]
        public bool IsBoss { get; set; }

        /// <summary>
        /// This is not serialized either. While it is false, Run creates nothing if the board is
        /// open and activation is allowed. Setting it true makes creation go ahead in that state.
        /// </summary>
        [XmlIgnore]
        public bool IsInitialize { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        ///　マップオブジェクト作成コマンド
        /// </summary>
        public CreateObjectCommand()
        {
            // Because Stacks starts as false, a new command moves the object to a nearby free
            // point instead of placing it on an occupied one.
            Stacks = false;
            // Empty strings keep ToString and the id comparisons in Run away from null. An empty
            // PrivateId also never counts as a duplicate.
            PrivateId = "";
            LocationY = "";
            LocationX = "";
            BaseCharacterId = "";
            BoardObject = new ServiceReference1.BoardObject();
            IsLocal = true;
        }

        #endregion

        /// <summary>
        /// コマンドの出力文字列を返します。 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("[{0}] Id:{1}", Name, PrivateId);
        }


        /// <summary>
        /// 実行します。
        /// 実行段階で、登録されているイベントを実行するかどうかを <see cref="bool"/> で返します。
        /// </summary>
        /// <param name="eventInvoker">イベント呼び出しクラス。</param>
        /// <returns>登録されているイベントを実行する場合は true 。そうでない場合は false。</returns>
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // Run executes through the dispatcher, so the returned task completes only when Run
            // calls TrySetResult.
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);

            return TaskSource.Task;
        }


        private void Run(EventInvoker eventInvoker)
        {
            // In this state a non-initializing command returns true without creating anything, so
            // the surrounding event carries on.
            if (!this.IsInitialize && UserDataManager.UsingCharacter.Board.IsOpened && UserDataManager.BoardData.IsAllowActivate)
            {
                TaskSource.TrySetResult(true);
                return;
            }
            Point? targetPoint = EventUtility.GetLocation(LocationX, LocationY, eventInvoker);
            if (!Stacks)
            {
                // Looks for the nearest available point from the target, with the arguments false
                // and 50 as shown. When nothing is found, the original target is kept.
                var newPoint = BoardUtility.GetNearestAvailablePoint(targetPoint.Value, false, 50);
                if (newPoint.HasValue)
                {
                    targetPoint = newPoint;
                }
            }

            // The duplicate check and every server request sit inside this branch. Without
            // notification, Run only completes the task.
            if (eventInvoker.IsNeedNotify(this))
            {
                // 既に同一のIDを持ったオブジェクトがある場合は、その旨をエラーダイアログで表示し、処理を中止する
                var other = UserDataManager.ObjectDataControlList
                    .Where(p => p.PrivateId == PrivateId)
                    .FirstOrDefault();

                // The lookup runs for any id, but the duplicate error is raised only when
                // PrivateId is non-empty and a match exists.
                if (!string.IsNullOrEmpty(PrivateId) && other != null)
                {
                    WindowManager.ShowFloatbleWindow(
                        new NotifyChildWindow()
                        {
                            MessageContent = "既に同一のIDを持ったオブジェクトが存在します。",
                            ButtonType = questnotesWebSite.Enums.NotifyChildWindowButton.OK,
                            NotifyType = questnotesWebSite.Enums.NotifyChildWindowType.Error
                        }
                        , WindowPositionHorizontal.Center
                        , WindowPositionVertical.Center
                        , null
                        );
                    // The task still completes with true after the error dialog, so the event
                    // continues and no character is created.
                    TaskSource.TrySetResult(true);
                    return;
                }

                if (this.IsLocal)
                {
                    var localbaseCharacter = UserDataManager.ScenarioData.Characters
                        .Where(p => p.Id == this.BaseCharacterId)
                        .FirstOrDefault();


                    // If no scenario character matches BaseCharacterId, no request is sent and the
                    // command still reports success.
                    if (localbaseCharacter != null)
                    {
                        //サーバー側でベースキャラを編集できないようにする
                        ServiceReference1.Character character = new ServiceReference1.Character();
                        character.PrivateId = PrivateId;
                        character.LocalSourceId = this.BaseCharacterId;
                        // The coordinates are truncated by the int cast, so 120.8 becomes 120.
                        character.LocationX = (int)targetPoint.Value.X;
                        character.LocationY = (int)targetPoint.Value.Y;

                        character.CharacterBase = null;
                        character.PlayerCharacter = null;

                        AsyncUtility.InvokeByWorker(()=>
                            {
                                // The request runs on a worker and Run does not wait for it, so
                                // the task can complete before the server replies.
                                UserDataManager.QuestNotesClient.BoardCreateCharacterAsync(
                                                                    UserDataManager.UserToken,
                                                                    character,
                                                                    this.BoardObject);
                            }, false);
                    }

                }
                else
                {
                    //サーバーのデータでキャラクターを作成する

                    AsyncUtility.InvokeByWorker(() =>
                        {
                            UserDataManager.QuestNotesClient.BoardCreateCharacterByBaseCharacterIdAsync(
                                                                UserDataManager.UserToken,
                                                                this.BaseCharacterId,
                                                                this.BoardObject,
                                                                PrivateId, (int)targetPoint.Value.X, (int)targetPoint.Value.Y, this.IsBoss);
                        }, false);
                }
            }
            TaskSource.TrySetResult(true);
        }

    }
}
