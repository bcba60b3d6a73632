/*
 * Removes a character from the map by id. Run expands special text in ObjectId with the event
 * invoker and looks the character up through ServiceDataManager. It deletes the character from the
 * map and, only when the invoker says notification is needed, also asks the server to delete it.
 * Invoke queues Run on the dispatcher and returns TaskSource.Task, which Run completes with true
 * whether or not a character was found.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Attribute;
using System.Threading.Tasks;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Command
{
    [EditableControl(typeof(DeleteObjectCommandControl))]
    [HeaderAttribute("オブジェクトの削除")]
    [DescriptionAttribute("オブジェクトを削除します。")]
    public class DeleteObjectCommand : BaseCommand
    {
        #region プロパティ

        [HeaderAttribute("対象ID")]
        [CommandControlMember(CommandControlMemberType.TextBox)]
        [DescriptionAttribute("削除するオブジェクトのIDを指定します。")]
        public string ObjectId { get; set; }

        #endregion


        /// <summary>
        /// <see cref="DeleteObjectCommand"/>。のインスタンスを初期化します。
        /// </summary>
        public DeleteObjectCommand()
        {
            ObjectId = "";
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
            AsyncUtility.DispatcherBeginInvoke(Run, eventInvoker);
            return TaskSource.Task;
        }

        /// <summary>
        /// 実際に実行する処理。
        /// </summary>
        private void Run(EventInvoker eventInvoker)
        {
            // The variable named location holds ObjectId after special-text replacement, and that
            // value is the key given to GetCharacter.
            var location = TextUtility.ReplaceAllSpecialText(ObjectId, eventInvoker);
            var character = ServiceDataManager.GetCharacter(location);

            // An unknown id is not treated as an error: nothing is deleted and the task still
            // completes with true.
            if (character != null)
            {
                // The map deletion happens whether or not notification is needed, so a run without
                // notification changes only the local map.
                MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(character.Id);



                if (eventInvoker.IsNeedNotify(this))
                {

                    AsyncUtility.InvokeByWorker(()=>
                    {
                        // The delete is sent on a worker without waiting, so the task can complete
                        // before the server answers.
                        UserDataManager.QuestNotesClient.BoardDeleteCharacterAsync(UserDataManager.UserToken, character.Id);
                    }, false);
                }
            }
            TaskSource.TrySetResult(true);
        }



        /// <summary>
        /// コマンドの出力文字列を返します。 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("[{0}] 対象ID：{1} ", Name, ObjectId);
        }
    }
}
