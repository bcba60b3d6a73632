/*
 * Places a tip object on the map at a location given as X/Y expressions, on the client only and
 * with no server request. Invoke queues Run on the dispatcher and returns TaskSource.Task, which
 * Run completes with true after showTip. InvokeSelf performs the same placement directly, with no
 * event invoker, and leaves the task untouched.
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
    [DescriptionAttribute("新たにチップオブジェクトを作成します。")]
    [HeaderAttribute("チップオブジェクトの作成")]
    [EditableControl(typeof(ShowTipObjectCommandControl))]
    public class CreateTipObjectCommand : BaseCommand
    {
        #region プロパティ

        [DescriptionAttribute("作成するオブジェクトのプロパティを設定します。")]
        [HeaderAttribute("プロパティ")]
        public ServiceReference1.BoardObject BoardObject { get; set; }


        [CommandControlMember(CommandControlMemberType.Location)]
        [HeaderAttribute("X")]
        [DescriptionAttribute("チップオブジェクトを作成するX座標を設定します。")]
        public string LocationX { get; set; }
  

        [CommandControlMember(CommandControlMemberType.Location)]
        [DescriptionAttribute("チップオブジェクトを作成するY座標を設定します。")]
        [HeaderAttribute("Y")]
        public string LocationY { get; set; }



        #endregion


        public void InvokeSelf()
        {
            // The location is resolved with a null invoker, and TaskSource is never completed on
            // this path.
            var location = EventUtility.GetLocation(LocationX, LocationY, null);
            showTip(location);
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
            var location = EventUtility.GetLocation(LocationX, LocationY, eventInvoker);
                        showTip(location);

            TaskSource.TrySetResult(true);
        }


        private void showTip(Point point)
        {
            // DeleteObject is called for tip objects at the same point before the new tip is shown
            // there.
            MainPage.GetMainViewControl().mapContainer1.map1.DeleteObject(point, ObjectType.TipObject);

            // The tip is built from this command's BoardObject. Its Location is set before
            // ShowObject, which receives the same point.
            TipObject tip = new TipObject(this.BoardObject);
            tip.Location = point;
            MainPage.GetMainViewControl().mapContainer1.ShowObject(tip, tip.Location);

        }

        /// <summary>
        /// <see cref="CreateTipObjectCommand"/>。のインスタンスを初期化します。
        /// </summary>
        public CreateTipObjectCommand()
        {
            // Only BoardObject is initialized here, so LocationX and LocationY stay null until
            // they are assigned.
            BoardObject = new ServiceReference1.BoardObject();
        }


        /// <summary>
        /// コマンドの出力文字列を返します。 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // BoardObject has a public setter and can become null after construction. In that case
            // only the name is printed.
            if (BoardObject != null)
            {
                return string.Format("[{0}]　EイベントID:{1}　", Name, BoardObject.EnterEventId);
            }
            else
            {
                return string.Format("[{0}]", Name);
            }
        }
    }
}
