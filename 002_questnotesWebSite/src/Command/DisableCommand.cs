/*
 * Turns chat or board interaction on or off in the main view. Invoke passes Run to
 * AsyncUtility.DispatcherBeginInvoke and returns TaskSource's task. Run writes the negation of
 * IsDisabled to the chosen flag, so IsDisabled true sets the flag to false.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
	/// <summary>
	/// 操作禁止コマンドを表すクラスです。
	/// </summary>
	[EditableControl(typeof(DisableCommandControl)),
	Header("操作の禁止"),
	Description("操作の禁止・許可を切り替えます。")]
	public class DisableCommand : BaseCommand
	{
		#region Property

		/// <summary>
		/// 操作の禁止・許可を取得／設定します。
		/// </summary>
		[Header("禁止"),
		Description("禁止するか許可するかを設定します。")]
		public bool IsDisabled { get; set; }

		/// <summary>
		/// 操作を禁止する種類を取得／設定します。
		/// </summary>
		[Header("タイプ"),
		Description("禁止するか種類を設定します。")]
		public DisableType DisableType { get; set; }

		#endregion

		#region Method

		public override string ToString()
		{
			return string.Format("[{0}]　禁止：{1}", this.Name, this.IsDisabled);
		}

		public override Task<bool> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			AsyncUtility.DispatcherBeginInvoke(new System.Action<EventInvoker>(this.Run), eventInvoker);

			return this.TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// Only Chat and Board change anything, and any other DisableType leaves both flags
			// alone. In every case the task then completes with true.
			if (this.DisableType == DisableType.Chat)
			{
				// チャット
				MainPage.GetMainViewControl().ChatChildWindow.IsChatEnabled = !this.IsDisabled;
			}
			else if (this.DisableType == DisableType.Board)
			{
				// マップ
				MainPage.GetMainViewControl().IsEnableBoard = !this.IsDisabled;
			}

			this.TaskSource.TrySetResult(true);
		}
		#endregion
	}
}
