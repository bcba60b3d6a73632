/*
 * Plays, pauses, stops or mutes a sound channel selected by MediaId. Invoke calls the base, queues
 * Run on the dispatcher and returns TaskSource.Task. For Play, Run expands special text in
 * FilePath. Channel 0 is also stored as the using character's board Sound and channel 1 as its
 * ActiveSound, each optionally sent to the service. With WaitsLoading it passes the invoker to the
 * sound manager and leaves the task open. Every other path completes the task right after issuing
 * the call.
 */
using System;
using System.Windows.Threading;
using questnotesWebSite.Attribute;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.ServiceReference1;
using System.Xml.Serialization;
using System.Windows.Resources;
using System.Windows;
using QuestNotesCommon;
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Command
{
	[QuestNotesCommon.Attribute.DescriptionAttribute("サウンドに関する操作を行います。")]
	[QuestNotesCommon.Attribute.HeaderAttribute("サウンドの操作")]
	[EditableControl(typeof(SoundCommandControl))]
	public class SoundCommand : BaseCommand
	{
		#region プロパティ

		/// <summary>
		/// 再生するファイルのパス
		/// </summary>
		[Resource]
		[Description("再生する音声ファイルを選択します。")]
		[CommandControlMember(CommandControlMemberType.Text)]
		[Header("ファイル")]
		public String FilePath { get; set; }

		/// <summary>
		/// リピートするかどうか
		/// </summary>
		[Description("ループ再生するかどうかを設定します。")]
		[Header("ループ再生")]
		public Boolean IsRepeat { get; set; }

		/// <summary>
		/// サウンドのID
		/// </summary>
		[Header("サウンドID")]
		[Description("操作するサウンドのIDを指定します。")]
		public Int32 MediaId { get; set; }

		/// <summary>
		/// 操作
		/// </summary>
		[Header("操作")]
		[Description("操作する内容を選択します。")]
		public SoundOperation OperationType { get; set; }

		/// <summary>
		/// 音量
		/// </summary>
		[Header("音量")]
		[Description("音量を設定します。")]
		public Double Volume { get; set; }
		
		/// <summary>
		/// 読み込みまで待つか
		/// </summary>
		[Description("ロードが終了するまでイベントを停止するかどうかを設定します。")]
		[Header("ローディング待機")]
		public Boolean WaitsLoading { get; set; }

		#endregion // プロパティ

		#region コンストラクタ

		/// <summary>
		/// パラメーターなしのコンストラクタ
		/// </summary>
		public SoundCommand()
		{
			FilePath = "";
			MediaId = 1;
			Volume = 1;
			IsRepeat = false;
			OperationType = SoundOperation.Play;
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

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);

			return TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// ファイルパスを置き換え
			var replacedFilePath = TextUtility.ReplaceAllSpecialText(FilePath, eventInvoker);

			var soundManager = UserDataManager.SoundManager;
			if (OperationType == SoundOperation.Play)
			{
				// 利用キャラクターのSoundも変更
				if (MediaId == 0)
				{
					UserDataManager.UsingCharacter.Board.Sound = replacedFilePath;

					if (eventInvoker.IsNeedNotify(this))
					{
						UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, replacedFilePath, BoardDataType.Sound);
					}
				}
				// 主人公のSoundも変更
				if (MediaId == 1)
				{
					UserDataManager.UsingCharacter.Board.ActiveSound = replacedFilePath;

					if (eventInvoker.IsNeedNotify(this))
					{
						UserDataManager.QuestNotesClient.BoardDataUpdateAsync(UserDataManager.UserToken, replacedFilePath, BoardDataType.ActiveSound);
					}
				}

				if (WaitsLoading)
				{
					// The invoker is passed on and TrySetResult is not called here, so this path
					// completes the task only through the invoker handed to the sound manager.
					soundManager.Play(replacedFilePath, IsRepeat, MediaId, Volume, false, eventInvoker);
				}
				else
				{
					// すぐに終わる
					soundManager.Play(replacedFilePath, IsRepeat, MediaId, Volume);
					TaskSource.TrySetResult(true);
				}
			}
			else
			{
				// Operations other than Play, Pause, Stop and Mute issue nothing but still
				// complete the task.
				if (OperationType == SoundOperation.Pause)
				{
					soundManager.Pause(MediaId);
				}
				else if (OperationType == SoundOperation.Stop)
				{
					soundManager.Stop(MediaId);
				}
				else if (OperationType == SoundOperation.Mute)
				{
					soundManager.Mute(MediaId);
				}

				// すぐに終わる
				TaskSource.TrySetResult(true);
			}
		}

		public override String ToString()
		{
			// Shows the unexpanded FilePath, not the path after special-text replacement.
			return "[" + Name + "]ファイル：" + FilePath + "　" + "ID：" + MediaId.ToString() + " " + "操作:" + OperationType.ToString() + " ";
		}

		#endregion // メソッド
	}
}
