/*
 * Sets a character's money through the remote service. Invoke queues Run on the dispatcher and
 * returns the base task source's task. When the invoker needs notifying, Run expands special text
 * in both the character id and the value and parses the value as an integer. On success it sends
 * CharacterGetMoneyAsync on a worker. The task then completes with true whether or not anything
 * was sent, so the event continues without waiting for the service reply.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using System.Xml.Serialization;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;
using System.Threading.Tasks;


namespace questnotesWebSite.Command
{
    /// <summary>
    /// 所持金を変更するコマンドです。
    /// </summary>
    [Attribute.EditableControl(typeof(Controls.CommandControl.MoneyCommandControl))]
    [HeaderAttribute("所持金の操作")]
    [Description("所持金を変更します。")]
    public class MoneyCommand : BaseCommand
    {

        public override CommandInvokeType CommandInvokerType
        {
            get { return CommandInvokeType.OwnWithQuest; }
        }
        public MoneyCommand()
            : base()
        {
            this.Value = "";
            this.CharacterId = "";
        }

        public override string ToString()
        {
            return string.Format("[{0}]　値{1}", Name, Value);
        }

        private string _CharacterId;
        /// <summary>
        /// 対象となるキャラクターのIDを取得・設定します。
        /// </summary>
        [Description("所持金を変更するキャラクターのIDを指定します。")]
        [Header("対象ID")]
        [CommandControlMember(CommandControlMemberType.Text)]
        public string CharacterId
        {
            get { return _CharacterId; }
            set { _CharacterId = value; }
        }



        private string _Value;
        /// <summary>
        /// 変数に適用する値を取得・設定します。
        /// </summary>
        [CommandControlMember(CommandControlMemberType.IntNullable)]
        [Header("値")]
        [Description("対象のキャラクターの所持金を指定した値に変更します。")]
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return this.TaskSource.Task;
        }
        /// <summary>
        /// Runs on the dispatcher because Invoke schedules it through
        /// AsyncUtility.DispatcherBeginInvoke.
        /// </summary>
        private void Run(EventInvoker eventInvoker)
        {
            if (eventInvoker.IsNeedNotify(this))
            {
                // The character id may contain special text that depends on the invoker, so it is
                // expanded before being sent.
                var replacedId = TextUtility.ReplaceAllSpecialText(CharacterId, eventInvoker);
                {
                    var haveText = TextUtility.ReplaceAllSpecialText(this.Value, eventInvoker);
                    int valueInt = 0;
                    // An expanded value of "500" becomes 500 and is sent. "abc" or an empty result
                    // fails to parse, and no request is made.
                    if (int.TryParse(haveText, out valueInt))
                    {
                        // The service call is handed to a worker and not awaited, so a failed
                        // request does not affect the command's result.
                        AsyncUtility.InvokeByWorker(() =>
                            UserDataManager.QuestNotesClient.CharacterGetMoneyAsync(UserDataManager.UserToken, replacedId, valueInt)
                        );
                    }
                }
            }
            // Reached on every path, including skipped notification and parse failure, so the
            // command never blocks the chain.
            this.TaskSource.TrySetResult(true);
        }
    }
}
