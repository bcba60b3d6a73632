/*
 * Reads one field of a character's skill as a variable value. The skill id is expanded against the
 * event, then the skill is fetched through ServiceDataManager. GetSkillValue turns the field named
 * by the variable's Type into a string. GetValue blocks on the fetch while GetValueAsync awaits
 * it, and both return null when no skill comes back.
 */
using System;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using System.Threading.Tasks;
using System.Windows;
using questnotesWebSite.ServiceReference1;
namespace questnotesWebSite.Command.VariableSetter
{
	/// <summary>
	/// キャラクター情報の変数を読み取りします
	/// </summary>
	[ConsumerType(typeof(CharacterSkillVariableSetter))]
	public class CharacterSkillVariableConsumer : VariableConsumerBase<CharacterSkillVariableSetter>
	{
		#region VariableConsumerBase<VariableBase> メンバ

		public override string GetValue(questnotesWebSite.Data.EventInvoker eventInvoker)
		{
			// The stored id may hold special text, so it is expanded against the invoking event
			// before the lookup.
			string characterSkillId = TextUtility.ReplaceAllSpecialText(this.Variable.CharacterSkillId, eventInvoker);

			Task<ServiceReference1.CharacterSkill> task = ServiceDataManager.GetCharacterSkillTask(characterSkillId);
			// Wait blocks the calling thread until the fetch finishes, and Result then holds the
			// skill or null.
			task.Wait(); CharacterSkill skill = task.Result;
			if (skill != null)
			{
				return GetSkillValue(skill);
			}

			return null;
		}

		public override async Task<string> GetValueAsync(questnotesWebSite.Data.EventInvoker eventInvoker)
		{
			string characterSkillId = TextUtility.ReplaceAllSpecialText(this.Variable.CharacterSkillId, eventInvoker);

			CharacterSkill skill =await ServiceDataManager.GetCharacterSkillTask(characterSkillId);
			// No null check is needed here, because GetSkillValue itself returns null for a
			// missing skill.
			return GetSkillValue(skill);
		}

		private string GetSkillValue(CharacterSkill skill)
		{
			if (skill != null)
			{
				// AP, SP and Speed subtract the revision value from the base value, while Hit,
				// HitDice and Range add it. For example, base AP 10 with revision 3 gives "7".
				if (this.Variable.Type == CharacterSkillVariableType.AP)
				{
					return (skill.Skill.AP - skill.RevisionData.AP).ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.Hit)
				{
					return (skill.Skill.Hit + skill.RevisionData.Hit).ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.HitDice)
				{
					return (skill.Skill.HitDice + skill.RevisionData.HitDice).ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.Id)
				{
					return skill.Id.ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.BaseId)
				{
					return skill.Skill.Id;
				}
				else if (this.Variable.Type == CharacterSkillVariableType.Name)
				{
					return ((IDetailData)skill).Name;
				}
				else if (this.Variable.Type == CharacterSkillVariableType.Range)
				{
					return (skill.Skill.Range + skill.RevisionData.Range).ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.SP)
				{
					return (skill.Skill.SP - skill.RevisionData.SP).ToString();
				}
				else if (this.Variable.Type == CharacterSkillVariableType.Speed)
				{
					return (skill.Skill.Speed - skill.RevisionData.Speed).ToString();
				}
				else
				{
					// Any other type is read by reflection from the base skill, using the enum
					// member's name as the property name.
					object res = skill.Skill.GetPropertyValue(this.Variable.Type.ToString());
					return res.ToString();
				}

			}

			return null;
		}
		#endregion

	}
}
