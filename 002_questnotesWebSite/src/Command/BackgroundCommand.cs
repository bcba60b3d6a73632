/*
 * Changes the event's background image. Invoke calls the base, queues Run on the dispatcher and
 * returns TaskSource.Task. Run expands special text in FilePath against the invoker and, when the
 * invoker says this command needs notifying, sends the path to the service as Image board data. It
 * then sets the image on the main view. Without WaitsLoading it completes the task at once. With
 * WaitsLoading it hands the invoker over and does not complete the task itself.
 */
using System;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Manager;
using System.Windows;
using System.Windows.Resources;
using System.Xml.Serialization;
using System.Threading.Tasks;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
	[QuestNotesCommon.Attribute.HeaderAttribute("背景の操作")]
	[QuestNotesCommon.Attribute.DescriptionAttribute("背景の画像を変更します。")]
	[EditableControl(typeof(BackgroundCommandControl))]
	public class BackgroundCommand : BaseCommand
	{
		#region プロパティ

		/// <summary>
		/// 読み込む画像
		/// </summary>
		[CommandControlMember(CommandControlMemberType.Text)]
		[Description("背景にする画像ファイルを選択します。")]
		[Header("ファイル")]
		[Resource]
		public String FilePath { get; set; }

		/// <summary>
		/// 読み込むまで待つかどうか
		/// </summary>
		[Description("ロードが終了するまでイベントを停止するかどうかを設定します")]
		[Header("ローディング待機")]
		public Boolean WaitsLoading { get; set; }

		#endregion // プロパティ

		#region コンストラクタ

		/// <summary>
		/// パラメーターなしのコンストラクタ
		/// </summary>
		public BackgroundCommand()
		{
			FilePath = "";
			WaitsLoading = false;
		}

		#endregion // コンストラクタ

		#region メソッド

		/// <summary>
		/// 実行
		/// </summary>
		/// <param name="eventInvoker">イベントの実行者</param>
		/// <returns>コマンドを処理しきったかどうか</returns>
		public override Task<Boolean> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);
			// Run is only queued here, so Invoke returns the pending task before the image is
			// touched; callers must await the task rather than assume the work is done.
			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);
			return TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// ファイルパスを置き換え
			var replacedValue = TextUtility.ReplaceAllSpecialText(FilePath, eventInvoker);

			if (eventInvoker.IsNeedNotify(this))
			{
				// The update call is wrapped in InvokeByWorker rather than issued directly from
				// the dispatcher callback.
				AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, replacedValue, ServiceReference1.BoardDataType.Image));
			}

			// 読み込んで描画
			if (!WaitsLoading)
			{
				// 通知の制御等をかなり後ろのほうで行っているため、待たないとき用の処理
				MainPage.GetMainViewControl().SetBackgroundImage(replacedValue);
				
				// 一瞬で終わる処理のため先に終了を通知する
				TaskSource.TrySetResult(true);

			}
			else
			{
				// No TrySetResult in this branch; the eventInvoker passed along is the only link
				// for finishing the command.
				MainPage.GetMainViewControl().SetBackgroundImage(replacedValue, eventInvoker);
			}

		}

		public override String ToString()
		{
			return "[" + Name + "]" + "　" + "ファイル：" + FilePath;
		}

		#endregion // メソッド
	}
}
