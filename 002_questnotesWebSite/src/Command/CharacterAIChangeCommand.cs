/*
 * Replaces or removes one entry in one of a character's three AI lists and sends the whole updated
 * list to the server, as a quest command. Invoke hands Run to the dispatcher and returns the
 * pending TaskSource task. Run resolves special text in the character ID and index, looks up the
 * character and checks the index against the list picked by AIType. A non-null AIItem overwrites
 * the entry at the index; a null one removes it. The task is completed with true whether or not
 * any update was made.
 */
using System;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.CommandControl;
using questnotesWebSite.Data;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Threading.Tasks;

namespace questnotesWebSite.Command
{
	[Header("AIの操作")]
	[Description("AIを操作します。")]
	[EditableControl(typeof(CharacterAIChangeCommandControl))]
	public class CharacterAIChangeCommand : BaseCommand
	{
		/// <summary>
		/// Both the action and its target depend on this: when it is null, Run deletes the entry at
		/// the index instead of overwriting it.
		/// </summary>
		private AIItem aiItem;

		private string characterId = "";
		private string index = "";
		/// <summary>
		/// Picks the list: Action means AIItems, Reaction means AIItemsReaction and Default means
		/// AIItemsDefault.
		/// </summary>
		private AIType aiType = AIType.Action;

		public AIItem AIItem
		{
			get { return aiItem; }
			set { aiItem = value; }
		}

		public override CommandInvokeType CommandInvokerType
		{
			get { return CommandInvokeType.OwnWithQuest; }
		}

		[Header("対象ID")]
		[Description("対象のIDを指定します。"), CommandControlMember(CommandControlMemberType.CharacterID)]
		public string CharacterId
		{
			get { return this.characterId; }
			set { this.characterId = value; }
		}

		[Header("インデックス")]
		[Description("操作するAIアイテムの番号を指定します。"), CommandControlMember(CommandControlMemberType.IndexNumber)]
		public string Index
		{
			get { return index; }
			set { index = value; }
		}

		[Header("タイプ")]
		[Description("操作するAIの種類を選択します。")]
		public AIType AIType
		{
			get { return this.aiType; }
			set { this.aiType = value; }
		}

		/// <summary>
		/// The returned task stays pending until Run, queued on the dispatcher, calls TrySetResult.
		/// </summary>
		public override Task<bool> Invoke(EventInvoker eventInvoker)
		{
			base.Invoke(eventInvoker);

			AsyncUtility.DispatcherBeginInvoke<EventInvoker>(Run, eventInvoker);

			return TaskSource.Task;
		}

		private void Run(EventInvoker eventInvoker)
		{
			// When no notification is needed, nothing is changed or sent, but the task is still
			// completed below.
			if (eventInvoker.IsNeedNotify(this))
			{
				var replacedCharacterId = TextUtility.ReplaceAllSpecialText(this.CharacterId, eventInvoker);
				var replacedIndex = TextUtility.ReplaceAllSpecialText(this.Index, eventInvoker);
				// This local shadows the index field and receives the parsed value of the replaced
				// text.
				int index = 0;

				var character = ServiceDataManager.GetCharacter(replacedCharacterId);

				// Starts as AIAction, and only the Reaction and Default branches overwrite it, so
				// the Action branch relies on this starting value.
				var type = questnotesWebSite.ServiceReference1.ProfileType.AIAction;
				// Holds one string, the serialized whole list after the change. For example,
				// removing index 1 from a three-item list sends a two-item list.
				var data = new System.Collections.Generic.List<string>();

				// A missing character, or an index after replacement that is non-numeric or outside
				// the chosen list, skips the update silently; the task still completes with true.
				if (character != null && int.TryParse(replacedIndex, out index)
					&& index >= 0
					&& index < (AIType == AIType.Reaction ? character.CharacterBase.AIItemsReaction.Count
						: AIType == AIType.Default ? character.CharacterBase.AIItemsDefault.Count
						: character.CharacterBase.AIItems.Count))
				{
					if (this.AIItem != null)
					{
						if (AIType == AIType.Action)
						{
							// With an item set, the entry at the index is replaced; the index has
							// already been checked to exist in the list.
							character.CharacterBase.AIItems[index] = this.AIItem;

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItems));
						}
						else if (AIType == AIType.Reaction)
						{
							character.CharacterBase.AIItemsReaction[index] = this.AIItem;
							type = questnotesWebSite.ServiceReference1.ProfileType.AIReactions;

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItemsReaction));
						}
						else if (AIType == AIType.Default)
						{
							character.CharacterBase.AIItemsDefault[index] = this.AIItem;
							type = questnotesWebSite.ServiceReference1.ProfileType.AIDefault;

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItemsDefault));
						}
					}
					else
					{
						if (AIType == AIType.Action)
						{
							character.CharacterBase.AIItems.RemoveAt(index);

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItems));
						}
						else if (AIType == AIType.Reaction)
						{
							character.CharacterBase.AIItemsReaction.RemoveAt(index);

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItemsReaction));
							type = questnotesWebSite.ServiceReference1.ProfileType.AIReactions;
						}
						else if (AIType == AIType.Default)
						{
							character.CharacterBase.AIItemsDefault.RemoveAt(index);

							data.Add(QuestNotesCommon.Utility.SerializeUtility.SerializeList<AIItem>(character.CharacterBase.AIItemsDefault));
							type = questnotesWebSite.ServiceReference1.ProfileType.AIDefault;
						}
					}

					// The service call runs on a worker and is not awaited, so its outcome does
					// not affect the true result set below.
					AsyncUtility.InvokeByWorker(() =>
					{
						UserDataManager.QuestNotesClient.CharacterUpdateAsync(UserDataManager.UserToken, type, data.ToObservableCollection());
					});
				}
			}
			TaskSource.TrySetResult(true);
		}
	}
}
