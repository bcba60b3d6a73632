/*
 * Base class for commands that continue into another event. Invoke stores the current EventInvoker
 * in Invoker before calling the base, and both branch methods read it. InvokeEventOrServiceNotice
 * sends the chosen event id to the service for board invokers and for party invokers whose
 * character has a party. In every other case it runs the event locally through InvokeEvent.
 * InvokeEvent starts a child invoker and completes the task with true on success, cancels the
 * parent invoker on failure, and completes with true for an empty id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using System.Xml.Serialization;
using questnotesWebSite.Manager;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
    public abstract class ParentCommandBase : BaseCommand
    {
        private EventInvoker _Invoker;
        /// <summary>
        /// このコマンドのイベントを実行したEventInvokerを取得・設定します。
        /// </summary>
        [XmlIgnore]
        public EventInvoker Invoker
        {
            get { return _Invoker; }
            set { _Invoker = value; }
        }

        /// <summary>
        /// 指定したIDのイベントをサービスに通知して開始または見届けます。
        /// </summary>
        public virtual void InvokeEventOrServiceNotice(String id = null,string argument=null)
        {
            // A party invoker whose character has no party falls through to the local path.
            if ((Invoker.InvokerType == EventInvokerType.Party && UserDataManager.UsingCharacter.Party != null)
                || Invoker.InvokerType == EventInvokerType.Board)
            {
                if (Invoker.IsNeedNotify(this))
                {
                    // The service path sends only when notification is needed, and it does not
                    // complete the task here.
                    Utility.AsyncUtility.InvokeByWorker(() => 
                        UserDataManager.QuestNotesClient.CharacterInvokeEventGoNextAsync(UserDataManager.UserToken, this.Invoker.InvokerType, this.Id, id));
                }
                
            }
            else
            {
                this.InvokeEvent(id, argument);
            }
        }
        /// <summary>
        /// 指定したIDのイベントを開始または見届けます。
        /// </summary>
        public virtual async void InvokeEvent(String id,string argument=null)
        {
            if (!string.IsNullOrEmpty(id))
            {
                // The child invoker is built with the current invoker as its parent.
                var invoker = new EventInvoker(id, Invoker);
                if (!string.IsNullOrEmpty(argument))
                {
                    invoker.Argument = argument;
                }
                // A false result cancels the whole parent invoker rather than setting a result on
                // this command's task.
                if(await invoker.LoadEvent(true))
                {

                    //イベントが正パターンだった場合
                    this.TaskSource.TrySetResult(true);
                }
                else
                {
                    //イベントが負パターンだった場合
                    this.Invoker.Cancel();
                    
                }
            }
            else
            {
                //イベント名が指定されていないので、何もしない
                this.TaskSource.TrySetResult(true);
            }
            
            
        }

        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            // Must be set before base.Invoke, since subclasses queue work that later calls the
            // branch methods, which dereference Invoker.
            this.Invoker = eventInvoker;
            return base.Invoke(eventInvoker);
        }
    }
}
