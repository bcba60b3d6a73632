/*
 * Moves the user to another board or to an address beginning with "http". Invoke registers the
 * command as UserDataManager.CurrentNavigateCommand and turns the coordinate text into integers,
 * using -1 when a field is empty. It expands the destination and then calls BoardUtility.Navigate.
 * An "http" destination while the character has a current scenario is refused with a chat message,
 * and the task completes with true. For personal invokers the task completes with false right
 * after navigating; for other invokers Invoke leaves it open. The parameterless Invoke navigates
 * with the raw destination and no coordinates.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using questnotesWebSite.Data;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using System.Xml.Serialization;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
    [Attribute.EditableControl(typeof(Controls.CommandControl.NavigateCommandControl))]
    [HeaderAttribute("移動の操作")]
    [Description("他のボードへ移動させます。")]
    public class NavigateCommand : BaseCommand ,Interface.ICommandRequireOperation
    {
        /// <summary>
        /// Decided from the raw Destination before any special text expansion. An "http" prefix
        /// gives Compact, anything else Own. Destination must not be null here; the constructor
        /// sets it to empty, which yields Own.
        /// </summary>
        public override CommandInvokeType CommandInvokerType
        {
            get
            {

                if (Destination.StartsWith("http"))
                {
                    return CommandInvokeType.Compact;
                }
                else
                {
                    return CommandInvokeType.Own;
                }
            }
        }
        private string _Destination;
        /// <summary>
        /// 移動先となるボードのIDを取得・設定します。
        /// </summary>
        [Description("移動先のボードを指定します。")]
        [CommandControlMember(CommandControlMemberType.Text)]
        [Header("移動先")]
        public string Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }
        private string _LocationX;
        /// <summary>
        /// 参加位置となるX座標を取得・設定します。
        /// </summary>
        [Description("参加位置となるX座標を設定します。")]
        [Header("X")]
        [CommandControlMember(CommandControlMemberType.IntNullable)]
        public string LocationX
        {
            get { return _LocationX; }
            set { _LocationX = value; }
        }
        private string _LocationY;
        /// <summary>
        /// 参加位置となるY座標を取得・設定します。
        /// </summary>
        [Header("Y")]
        [Description("参加位置となるY座標を設定します。")]
        [CommandControlMember(CommandControlMemberType.IntNullable)]
        public string LocationY
        {
            get { return _LocationY; }
            set { _LocationY = value; }
        }
        private bool _ResetsSound;
        /// <summary>
        /// サウンドを初期化するかどうかを取得・設定します。
        /// </summary>
        [Header("サウンドの初期化")]
        [Description("サウンドを初期化するかどうかを設定します。")]
        public bool ResetsSound
        {
            get { return _ResetsSound; }
            set { _ResetsSound = value; }
        }
        private bool _ResetsControl;
        /// <summary>
        /// コントロールを初期化するかどうかを取得・設定します。
        /// </summary>
        [Header("コントロールの初期化")]
        [Description("コントロールを初期化するかどうかを設定します。")]
        public bool ResetsControl
        {
            get { return _ResetsControl; }
            set { _ResetsControl = value; }
        }
        private bool _ResetsBackground;
        /// <summary>
        /// 背景を初期化するかどうかを取得・設定します。
        /// </summary>
        [Header("背景の初期化")]
        [Description("背景を初期化するかどうかを設定します。")]
        public bool ResetsBackground
        {
            get { return _ResetsBackground; }
            set { _ResetsBackground = value; }
        }
        /// <summary>
        /// Carries no editor attributes, unlike the other reset flags, but defaults to true in the
        /// constructor.
        /// </summary>
        public bool ResetsWindow
        {
            get;
            set;
        }

        private bool _IsAllowCancel;
        /// <summary>
        /// 移動の取り消しを許可するかどうかを取得・設定します。
        /// </summary>
        [Description("移動の取り消しを許可するかどうかを設定します。")]
        [Header("キャンセル")]
        public bool IsAllowCancel
        {
            get
            {
                return _IsAllowCancel;
            }
            set { _IsAllowCancel = value; }
        }

        private bool _Stacks;
        /// <summary>
        /// 移動後の位置を重ねるかどうかを取得・設定します。
        /// </summary>
        [Description("移動後の位置を重ねるかどうかを設定します。")]
        [Header("スタック ")]
        public bool Stacks
        {
            get { return _Stacks; }
            set { _Stacks = value; }
        }



        /// <summary>
        /// Defaults reset sound, controls, background and window and allow cancelling. Stacking is
        /// off, and the coordinates are empty, which Invoke turns into -1.
        /// </summary>
        public NavigateCommand()
            : base()
        {
            this.Stacks = false;
            this.ResetsSound = true;
            this.ResetsControl = true;
            this.ResetsBackground = true;
            this.ResetsWindow = true;
            this.Destination = "";
            this.IsAllowCancel = true;
            this.LocationY = "";
            this.LocationX = "";
        }
        /// <summary>
        /// Shows the matching board's name from the loaded scenario data and falls back to the raw
        /// Destination text when no board has that id.
        /// </summary>
        public override string ToString()
        {
            var board = UserDataManager.ScenarioData.BoardDataList.Where(p => p.Id == Destination).FirstOrDefault();
            if (board != null)
            {
                return string.Format("[{0}]　移動先:{1}", Name, board.Name);

            }
            return string.Format("[{0}]　移動先:{1}", Name, Destination);
        }


        public override Task<bool> Invoke(EventInvoker eventInvoker)
        {
            base.Invoke(eventInvoker);
            // Recorded before any early return, so it is set even when an "http" destination is
            // refused.
            UserDataManager.CurrentNavigateCommand = this;
            // -1 stands for an unset coordinate. TryParse writes 0 on failure, so "" gives -1,
            // "12" gives 12 and "abc" gives 0.
            int tempX = -1;
            if (!string.IsNullOrEmpty(LocationX))
            {
                int.TryParse(TextUtility.ReplaceAllSpecialText(LocationX, eventInvoker), out tempX);
            }
            int tempy = -1;
            if (!string.IsNullOrEmpty(LocationY))
            {
                int.TryParse(TextUtility.ReplaceAllSpecialText(LocationY, eventInvoker), out tempy);
            }

            // The destination is expanded with only the scenario id, while the coordinates above
            // use the whole invoker.
            var destination = TextUtility.ReplaceAllSpecialText(Destination, eventInvoker.ScenarioId);
            // Blocks leaving for an "http" address while a scenario is active. The check uses the
            // expanded destination, not the raw one used by CommandInvokerType.
            if (!string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId) && destination.StartsWith("http"))
            {
                MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "クエスト中にオープンボードに移動することはできません。", Enums.SystemColors.System);
                TaskSource.TrySetResult(true);
                return TaskSource.Task;
            }
            BoardUtility.Navigate(destination, IsAllowCancel, tempX, tempy);
            // Personal invocations finish with false immediately after Navigate. Other invoker
            // types return a task that this method does not complete.
            if (eventInvoker.InvokerType== EventInvokerType.Personal)
            {
                TaskSource.TrySetResult(false);
            }

            return TaskSource.Task;
        }
        /// <summary>
        /// NavigateCommandはThreadForInvokerを使用しません。
        /// </summary>
        public override Task<bool> InvokeAsBackground(EventInvoker eventInvoker)
        {
            // Yields no task at all, so background callers get null from this command instead of
            // something to await.
            return null;
        }

        /// <summary>
        /// Used through ICommandRequireOperation. It skips special text expansion and coordinates,
        /// so Navigate gets the stored Destination and IsAllowCancel only.
        /// </summary>
        public void Invoke()
        {
            UserDataManager.CurrentNavigateCommand = this;
            BoardUtility.Navigate(this.Destination, this.IsAllowCancel);
        }
    }
}
