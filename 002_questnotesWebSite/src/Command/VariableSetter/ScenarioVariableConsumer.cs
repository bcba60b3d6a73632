/*
 * Resolves a scenario variable to a string. The scenario id is first expanded against the event
 * invoker, then looked up in the cached user data, and fetched from the QuestNotes service only
 * when the cache returns null. Both entry points pass the result to GetScenarioValue, which picks
 * a field by the variable's Type.
 */
using System.Threading.Tasks;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Variable;
using System;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Command.VariableSetter
{
	[ConsumerTypeAttribute(typeof(ScenarioVariableSetter))]
	public class ScenarioVariableConsumer : VariableConsumerBase<ScenarioVariableSetter>
	{
		public override string GetValue(EventInvoker eventInvoker)
		{
			var scenarioId = TextUtility.ReplaceAllSpecialText( Variable.ScenarioId, eventInvoker );

            var scenario = UserDataManager.GetCharacterScenario(scenarioId);

			if (scenario != null)
			{
				return GetScenarioValue(scenario);
			}
			else
			{
				// Wait blocks the caller until the service call finishes, and a fault surfaces
				// wrapped in an AggregateException.
				var task = UserDataManager.QuestNotesClient.GetCharacterScenarioTaskAsync(UserDataManager.UserToken, scenarioId);

				task.Wait();

				return GetScenarioValue(task.Result);
			}
		}

		public override async Task<string> GetValueAsync(EventInvoker eventInvoker)
		{
			var scenarioId = TextUtility.ReplaceAllSpecialText( Variable.ScenarioId, eventInvoker );

            var scenario = UserDataManager.GetCharacterScenario(scenarioId);

			if (scenario != null)
			{
				return GetScenarioValue(scenario);
			}
			else
			{
				// Awaiting rethrows a service fault unwrapped, unlike the Wait in GetValue.
				scenario = await UserDataManager.QuestNotesClient.GetCharacterScenarioTaskAsync(UserDataManager.UserToken, scenarioId);

				return GetScenarioValue(scenario);
			}
		
		}

		/// <summary>
		/// Returns null when no scenario was found or when Type matches none of the handled cases.
		/// </summary>
		private string GetScenarioValue(CharacterScenario characterScenario)
		{
			if (characterScenario == null)
			{
				return null;
			}

			if (Variable.Type == ScenarioVariableType.Name)
			{
				return characterScenario.Scenario.Name;
			}
			else if (Variable.Type == ScenarioVariableType.State)
			{
				return characterScenario.IsCompleted.ToString();
			}
			else if (Variable.Type == ScenarioVariableType.Master)
			{
				return characterScenario.Scenario.MasterId;
			}
			else if( Variable.Type == ScenarioVariableType.Count )
			{
				return characterScenario.Scenario.PlayCount.ToString();
			}
			else
			{
				return null;
			}
		}
	}
}
