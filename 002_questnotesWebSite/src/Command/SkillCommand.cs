/*
 * Gives a skill to a character or removes one through the server, as a quest command, with Type
 * choosing the operation. Invoke queues Run on the dispatcher and returns the pending TaskSource
 * task. Run resolves special text in both IDs. For Get or Delete it makes the matching service
 * call on a worker when notification is needed, and for any other Type it makes none. The task is
 * always completed with true, whatever the call's outcome.
 */
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
	[Header("スキルの操作")]
	[Description("キャラクターのスキルを変更します。")]
	[EditableControl(typeof(SkillCommandControl))]
	public class SkillCommand : BaseCommand
	{
		private SkillCommandType type = SkillCommandType.Get;
		private string characterId = "";
		private string skillId = "";
		private bool isLocal = true;

		public override CommandInvokeType CommandInvokerType
		{
			get { return CommandInvokeType.OwnWithQuest; }
		}

		[Description("スキルの操作の種類を指定します。")]
		[Header("種類")]
		public SkillCommandType Type
		{
			get { return type; }
			set { type = value; }
		}

		[Header("対象ID")]
		[Description("対象のキャラクターのIDを指定します。"), CommandControlMember(CommandControlMemberType.CharacterID)]
		public string TargetCharacterId
		{
			get { return characterId; }
			set { characterId = value; }
		}

		[Description("対象のスキルのIDを指定します。")]
		[Header("スキル")]
		public string SkillId
		{
			get { return skillId; }
			set { skillId = value; }
		}

		public bool IsLocal
		{
			get { return isLocal; }
			set { isLocal = value; }
		}

		public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);

			return TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// Replacement happens before the Type and notification checks, so it runs even when
			// nothing is sent.
			var replacedTargetCharacter = TextUtility.ReplaceAllSpecialText(this.TargetCharacterId, eventInvoker);
			var replacedSkillId = TextUtility.ReplaceAllSpecialText(this.SkillId, eventInvoker);

			if (Type == SkillCommandType.Get)
			{
				if (eventInvoker.IsNeedNotify(this))
				{
					// The lambda captures the replaced IDs. The call is not awaited, so server
					// errors do not change the result.
					AsyncUtility.InvokeByWorker(() =>
					{
						UserDataManager.QuestNotesClient.CharacterGetSkillAsync(UserDataManager.UserToken, replacedTargetCharacter, replacedSkillId);
					});
				}
			}
			else if (Type == SkillCommandType.Delete)
			{
				if (eventInvoker.IsNeedNotify(this))
				{
					AsyncUtility.InvokeByWorker(() =>
					{
						UserDataManager.QuestNotesClient.CharacterDeleteSkillAsync(UserDataManager.UserToken, replacedTargetCharacter, replacedSkillId);
					});
				}
			}

			TaskSource.TrySetResult(true);
		}

		/// <summary>
		/// The summary lists name, character, type and skill ID as entered; IsLocal is not
		/// included.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[{0}] キャラクター：{1} タイプ：{2} スキルID：{3} ",
				Name,
				TargetCharacterId,
				Type,
				SkillId);
		}
	}
}
