/*
 * A scenario command that invites a character into the current user's party, or removes one from
 * it, through the service client. Invoke first resolves special text in the configured character
 * id against the event invoker. It then queues the service call on a worker and completes its task
 * at once with true. The background path only completes the task. The attributes tie the command
 * to its editor control and label it in the editor.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;

namespace questnotesWebSite.Command
{
    [EditableControl(typeof(Controls.CommandControl.PartyCommandControl))]
    [Description("パーティーに関する操作を行います。")]
    [Header("パーティーの操作")]
    public class PartyCommand:BaseCommand
    {
        public override CommandInvokeType CommandInvokerType
        {
            get
            {
                return CommandInvokeType.Compact;
            }
        }


        [Header("キャラクター")]
        [Description("対象となるキャラクターを選択します。")]
        [CommandControlMember(CommandControlMemberType.TargetId)]
        public string CharacterId
        {
            get;
            set;
        }


        public bool IsLocal
        {
            get;
            set;
        }


        [Header("タイプ")]
        [Description("パーティーに招待するか、パーティーから外すかを設定します。")]
        public bool IsJoin
        {
            get;
            set;
        }

        #region コンストラクタ
        /// <summary>
        /// The defaults describe a removal from the party with no target until the editor fills
        /// CharacterId.
        /// </summary>
        public PartyCommand()
        {
            IsJoin = false;
            CharacterId = "";
            IsLocal = true;
        }
        #endregion


        #region メソッド
        

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);

            // The service call is made only when the invoker says this command should notify;
            // otherwise the method just completes its task.
            if (eventInvoker.IsNeedNotify(this))
            {
                //ターゲットの選択
                string replacedId =CharacterId.ReplaceAllSpecialText(eventInvoker);



                // The invite or kick is started on a worker and not awaited, so the task below
                // completes with true whatever the service later returns.
                AsyncUtility.InvokeByWorker(() =>
                {
                    if (IsJoin)
                    {
                        UserDataManager.QuestNotesClient.CharacterInviteAsync(UserDataManager.UserToken, replacedId,InviteType.Party);
                    }
                    else {

                        UserDataManager.QuestNotesClient.CharacterKickAsync(UserDataManager.UserToken, replacedId, KickType.Party);
                    }
                });
            }

            TaskSource.TrySetResult(true);

            return TaskSource.Task;
        }
        public override Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {

            TaskSource.TrySetResult(true);

            return TaskSource.Task;
        }
        
        public override string ToString()
        {
            return string.Format("[{0}]　対象:{1}",Name,CharacterId);
        }
        #endregion
    }
}
