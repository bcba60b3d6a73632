/*
 * Deletes tip objects at a location given as X/Y expressions, on the client map only and with no
 * server request. Invoke queues Run on the dispatcher and returns TaskSource.Task, which Run
 * completes with true once the deletion call returns.
 */
using System.Windows;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Attribute;
using questnotesWebSite.Utility;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
    [HeaderAttribute("チップオブジェクトの削除")]
    [DescriptionAttribute("チップオブジェクトを削除します。")]
    [EditableControl(typeof(DeleteTipObjectCommandControl))]
    public class DeleteTipObjectCommand : BaseCommand
    {

        #region プロパティ



        [CommandControlMember(CommandControlMemberType.Location)]
        [HeaderAttribute("X")]
        [DescriptionAttribute("削除するオブジェクトのX座標を指定します。")]
        public string LocationX { get; set; }

        [HeaderAttribute("Y")]
        [DescriptionAttribute("削除するオブジェクトのY座標を指定します。")]
        [CommandControlMember(CommandControlMemberType.Location)]
        public string LocationY { get; set; }



        #endregion


        /// <summary>
        /// <see cref="DeleteTipObjectCommand"/>。のインスタンスを初期化します。
        /// </summary>
        public DeleteTipObjectCommand()
        {
            // Empty strings keep ToString from printing nothing for the coordinates and give
            // GetLocation non-null input.
            this.LocationX = "";
            this.LocationY = "";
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

        private void Run(EventInvoker eventInvoker)
        {
            // The location is resolved with the running event's invoker, whereas
            // CreateTipObjectCommand.InvokeSelf passes null.
            var location = EventUtility.GetLocation(LocationX, LocationY, eventInvoker);

            // Only tip objects are targeted, by position rather than by id as in
            // DeleteObjectCommand.
            MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(location, ObjectType.TipObject);

            TaskSource.TrySetResult(true);
        }




        /// <summary>
        /// コマンドの出力文字列を返します。 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prints the raw X/Y strings rather than the resolved point. For example, LocationX
            // "3" and LocationY "5" give "[Name] 位置：3,5 ".
            return string.Format("[{0}] 位置：{1},{2} ", Name, LocationX, LocationY);
        }
    }
}
