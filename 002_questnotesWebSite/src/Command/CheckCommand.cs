/*
 * Runs a dice check for a character or a party against a target value and branches to success or
 * failure events. Invoke queues Run on the dispatcher. Run resolves the checking character, skill
 * ID, opponent and numeric target through special-text replacement, then takes one of three paths.
 * For background or proxy invokers it rolls via GetCheckData and fires an event directly. When a
 * character was found or it is a party check, it opens a CheckWindow that holds this command.
 * Otherwise it completes the task with true. The runtime fields marked XmlIgnore hold per-run
 * state shared with the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Enums;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Action;
using questnotesWebSite.Window;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
	/// <summary>
	/// One character's outcome in a check, gathered in CheckResultList; CheckResultParty compares
	/// its count with the party size.
	/// </summary>
	public class CheckResult
	{
		public string CharacterId { get; set; }
		public HitResult HitResult { get; set; }
		public int Value { get; set; }
	}

	[Header("判定の操作")]
	[Description("ステータスや対戦による判定を行います。")]
	[EditableControl(typeof(CheckCommandControl))]
	public class CheckCommand : ParentCommandBase, ICommandRequireOperation
	{
		#region プロパティ

		/// <summary>
		/// 判定に利用するステータス
		/// </summary>
		[Description("判定に利用するステータスを選択します。")]
		[Header("ステータス")]
		public Statuses RefferedStatus { get; set; }

		/// <summary>
		/// 判定目標値
		/// </summary>
		[Header("目標値")]
		[Description("判定に利用する目標値を設定します。")]
		[CommandControlMember(CommandControlMemberType.TextBoxNumber)]
		public string TargetValue { get; set; }

		/// <summary>
		/// 対決キャラクターのID
		/// </summary>
		[Description("対抗判定するキャラクターのIDを指定します。")]
		[CommandControlMember(CommandControlMemberType.IdSelection)]
		[Header("対決キャラクター")]
		public string OpponentCharacterId { get; set; }

		/// <summary>
		/// メッセージ
		/// </summary>
		[Description("表示するメッセージを入力します。")]
		[CommandControlMember(CommandControlMemberType.Text)]
		[Header("メッセージ")]
		public string Message { get; set; }

		/// <summary>
		/// 成功時に発火するイベントのID
		/// </summary>
		public string SuccessEventId { get; set; }

		/// <summary>
		/// 失敗時に発火するイベントID
		/// </summary>
		public string FailurEventId { get; set; }

		/// <summary>
		/// 失敗時に分岐を作るかどうか
		/// </summary>
		[Description("判定が失敗した場合の分岐を作るかどうかを設定します。")]
		[Header("偽文に分岐")]
		public Boolean IsFalseEventNodeEnabled { get; set; }

		/// <summary>
		/// 判定に利用するスキルのID
		/// </summary>
		[Header("スキルID")]
		[Description("持っていると判定が有利になるスキルのIDを選択します。")]
		[CommandControlMember(CommandControlMemberType.Text)]
		public string SkillId { get; set; }

		/// <summary>
		/// 置き換え後のスキルID
		/// </summary>
		[XmlIgnore]
		public string ReplacedSkillId { get; set; }

		/// <summary>
		/// 判定をキャンセルできるかどうか
		/// </summary>
		[Description("判定しないことを許可するかどうかを設定します。")]
		[Header("キャンセル可")]
		public Boolean IsCancelAllowed { get; set; }

		/// <summary>
		/// 失敗したキャラのIDを記録するかどうか
		/// </summary>
		[Header("失敗者のIDを記録")]
		[Description("保存変数に判定に失敗したキャラクターのIDを格納するかどうかを設定します。")]
		public Boolean SavesFailedCharactersId { get; set; }

		/// <summary>
		/// パーティーチェックかどうか
		/// </summary>
		[Header("パーティーチェック")]
		[Description("パーティー全員が行う判定かどうかを設定します。")]
		public Boolean IsPartyCheck { get; set; }

		/// <summary>
		/// 判定結果が格納される変数のID
		/// </summary>
		[Header("結果保存先変数ID")]
		[CommandControlMember(CommandControlMemberType.VariavleId)]
		[Description("IDで指定した保存変数に、[対象]がパーソナルのときは判定結果の値が、パーティーのときは成功したキャラクターのIDが格納されます。")]
		public String ResultVariableId { get; set; }

		/// <summary>
		/// 全員が成功する必要があるか
		/// </summary>
		[Header("全員成功")]
		[Description("全員が成功することを目標にするか、少なくとも一人成功することを目標にするか選択します。")]
		public Boolean RequiresAllMembersToSucceed { get; set; }

		/// <summary>
		/// Runtime state filled in by Run or by the check window; XmlIgnore keeps it out of the
		/// saved command.
		/// </summary>
		[XmlIgnore]
		public List<CheckResult> CheckResultList { get; set; }
		[XmlIgnore]
		public CheckWindow CheckWindow { get; set; }
		[XmlIgnore]
		public Character Character { get; set; }
		[XmlIgnore]
		public Int32 ReplacedTargetValue { get; set; }
		[XmlIgnore]
		public Character TargetCharacter { get; set; }
		
		/// <summary>
		/// Reports CommandInvokeType.None regardless of the check settings.
		/// </summary>
		public override CommandInvokeType CommandInvokerType 
		{
			get { return CommandInvokeType.None; }
		}

		#endregion // プロパティ

		#region コンストラクタ

		/// <summary>
		/// パラメーターなしコンストラクタ
		/// </summary>
		public CheckCommand()
		{
			RefferedStatus = Statuses.None;
			// Kept as text so it can hold special text; Run parses it only after replacement.
			TargetValue = "10";
			OpponentCharacterId = "";
			Message = "";
			SuccessEventId = "";
			FailurEventId = "";
			IsFalseEventNodeEnabled = false;
			ResultVariableId = "";
			ReplacedSkillId = "";
			IsCancelAllowed = true;
			SavesFailedCharactersId = false;
			IsPartyCheck = false;
			RequiresAllMembersToSucceed = false;
		}

		#endregion // コンストラクタ

		#region メソッド

		/// <summary>
		/// Total = 3d6 + one d6 per skill level of ReplacedSkillId + a status modifier of (status −
		/// 10) / 3 with integer division. Example: status 16 gives +2, and status 5 gives (−5)/3 =
		/// −1, because C# truncates toward zero. ReplacedSkillId must already be set, which Run
		/// does before any roll.
		/// </summary>
		public CheckData GetCheckData(string characterId)
		{
			var data = new CheckData();

			var result = 0;
			result += DiceUtility.Roll(6, 3);
			// The hit result is taken from the 3d6 part alone, before any skill dice are added. A
			// None result counts as a success, which the check window then compares with the target.
			data.HitResult = DiceUtility.GetDiceResult(result);
			if (data.HitResult == HitResult.None)
			{
				data.HitResult = HitResult.Success;
			}

			var character = ServiceDataManager.GetCharacter(characterId);
			// The skill level is the number of extra dice, so a level of 0 adds none.
			result += DiceUtility.Roll(6, character.GetSkillLevel(ReplacedSkillId));
			data.Value = result;

			if (RefferedStatus != Statuses.None)
			{
				data.Value += (character.GetStatusValue(RefferedStatus) - 10) / 3;
			}

			return data;
		}

		public override void CallNext(string value)
		{
			InvokeEvent(value);
		}

		/// <summary>
		/// Shows the party result once every party member has an entry, or at once when the using
		/// character has no party.
		/// </summary>
		public void CheckResultParty()
		{
			if (UserDataManager.UsingCharacter.Party == null ||
				 CheckResultList.Count == UserDataManager.UsingCharacter.Party.Character.Count)
			{
				CheckWindow.ShowResultParty();
			}
		}

		/// <summary>
		/// 中断命令
		/// </summary>
		public override void Break()
		{
			// Also closes an open check window so an interrupted check leaves no dialog behind.
			base.Break();
			if (CheckWindow != null) CheckWindow.CloseWithRetry();
		}

		public override Task<Boolean> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);

			return TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// IDを置き換え
			var replacedCharacterId = this.ReplacedServiceNotifierCharacterId;
			// A party check always uses the using character as its base, even when a notifier
			// character ID was given.
			if (String.IsNullOrEmpty(replacedCharacterId) || IsPartyCheck)
			{
				replacedCharacterId = UserDataManager.UsingCharacter.Id;
			}

			this.Character = ServiceDataManager.GetCharacter(replacedCharacterId);
			this.ReplacedSkillId = TextUtility.ReplaceAllSpecialText(SkillId, Invoker);
			this.TargetCharacter = ServiceDataManager.GetCharacter(TextUtility.ReplaceAllSpecialText(OpponentCharacterId, Invoker));
			Int32 output;
			// A target that does not parse after replacement leaves output at 0.
			Int32.TryParse(TextUtility.ReplaceAllSpecialText(TargetValue, eventInvoker), out output);
			this.ReplacedTargetValue = output;

			// パーティーチェックだけど複数じゃない場合、単体チェックに差し替える
			if (IsPartyCheck && eventInvoker.InvokerType != EventInvokerType.Party)
			{
				// This sets the property on the command itself for this run only; it is set back
				// when the run ends.
				IsPartyCheck = false;
				TaskSource.Task.ContinueWith(t => IsPartyCheck = true, TaskContinuationOptions.ExecuteSynchronously);
			}

			if (eventInvoker.InvokerType == EventInvokerType.Personal)
			{
				// パーソナルなら対決しない
				TargetCharacter = null;
			}

			// バックグラウンド時はコメントを表示せず判定
			if (Character != null && (eventInvoker.IsBackground || eventInvoker.IsProxy) )
			{
				var data = GetCheckData(Character.Id);

				var value = data.Value;
				// Critical always succeeds and fumble always fails; otherwise the value must
				// strictly exceed the target, so 10 against 10 fails.
				if ( (data.HitResult == HitResult.Critical) ||
						(data.HitResult != HitResult.Fumble && value > ReplacedTargetValue) )
				{
					InvokeEvent(SuccessEventId);
				}
				else
				{
					InvokeEvent(FailurEventId);
				}
			}
			else if ( (Character != null || IsPartyCheck) && (!eventInvoker.IsBackground || !eventInvoker.IsProxy) )
			{
				// The window gets this command, and the command keeps the window so Break can
				// close it.
				var window = new CheckWindow();
				window.CheckCommand = this;
				WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center);
				this.CheckWindow = window;
			}
			else
			{
				// With no character and no party check, the command finishes without firing either
				// event.
				TaskSource.TrySetResult(true);
			}
		}

		public override string ToString()
		{
			return String.Format("[{0}] 　ステータス：{1}", Name, RefferedStatus);
		}

		#endregion // メソッド
	}
}
