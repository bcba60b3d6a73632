/*
 * Asks the server to equip an item on a character at a chosen position, as a quest command. Invoke
 * queues RunAsync on the dispatcher and returns the pending TaskSource task. RunAsync resolves
 * special text in both IDs and awaits the item lookup. It sends an EquipMessage only if the item
 * reports it can be equipped at Position, then completes the task with true.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Message;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command
{
	[Header("装備の変更")]
	[Description("装備を変更させます。")]
	[EditableControl(typeof(CharacterEquipCommandControl))]
	public class CharacterEquipCommand : BaseCommand
	{
		private string characterId = "";
		/// <summary>
		/// The zero value of the EquipPositions enum.
		/// </summary>
		private EquipPositions position = default(EquipPositions);
		private string characterItemId = "";

		public override CommandInvokeType CommandInvokerType
		{
			get { return CommandInvokeType.OwnWithQuest; }
		}

		[Header("対象ID")]
		[Description("対象キャラクターのIDを指定します。"), CommandControlMember(CommandControlMemberType.CharacterID)]
		public string TargetCharacterId
		{
			get { return characterId; }
			set { characterId = value; }
		}

		[Header("部位")]
		[Description("変更する装備の部位を選択します。")]
		public EquipPositions Position
		{
			get { return position; }
			set { position = value; }
		}

		[Header("アイテムID")]
		[Description("変更後の装備のIDを指定します。"), CommandControlMember(CommandControlMemberType.ItemID)]
		public string CharacterItemId
		{
			get { return characterItemId; }
			set { characterItemId = value; }
		}

		public override System.Threading.Tasks.Task<bool> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(RunAsync, eventInvoker);

			return TaskSource.Task;
		}

		/// <summary>
		/// The dispatcher does not wait on this async void method, so the caller learns of
		/// completion only through TaskSource at its end.
		/// </summary>
		private async void RunAsync(EventInvoker eventInvoker)
		{
			if (eventInvoker.IsNeedNotify(this))
			{
				string replacedTargetCharacter, replacedCharacterItem;

				replacedTargetCharacter = TextUtility.ReplaceAllSpecialText(this.TargetCharacterId, eventInvoker);
				replacedCharacterItem = TextUtility.ReplaceAllSpecialText(this.CharacterItemId, eventInvoker);

				var characterItem = await ServiceDataManager.GetCharacterItemTask(replacedCharacterItem);

				// If the item cannot go in this position, no message is sent, yet the task still
				// completes with true.
				if (characterItem.CanEquip(this.Position))
				{
					var equipMessage = new EquipMessage();

					equipMessage.TargetCharacterId = replacedTargetCharacter;
					equipMessage.EquipPosition = Position;
					// The message carries the resolved IDs, not the raw text with special markers.
					equipMessage.CharacterItemId = replacedCharacterItem;

					UserDataManager.QuestNotesClient.SendMessage(equipMessage, false);
				}
			}

			TaskSource.TrySetResult(true);
		}

		/// <summary>
		/// One-line summary with name, target character, position and item ID as entered, before
		/// any replacement.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[{0}] キャラクター：{1}部位：{2}アイテム：{3}",
				Name,
				TargetCharacterId,
				Position,
				CharacterItemId);
		}
	}
}
