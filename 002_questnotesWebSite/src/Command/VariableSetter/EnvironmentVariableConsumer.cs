/*
 * Supplies the value of an environment variable used by scenario commands, choosing the source by
 * the variable's type. The sources are the invoking character, the user's active character, the
 * board, the scenario owner, the scenario itself or the tactics round. GetValueAsync wraps the
 * same lookup in a task.
 */
using System;
using QuestNotesCommon.Variable;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using System.Threading.Tasks;

namespace questnotesWebSite.Command.VariableSetter
{
    [ConsumerType(typeof(EnvironmentVariableSetter))]
    public class EnvironmentVariableConsumer : VariableConsumerBase<EnvironmentVariableSetter> 
    {
        public override string GetValue(EventInvoker eventInvoker)
        {

            if (Variable.Type == EnvironmentVariableType.InvokerCharacterId)
            {
                return eventInvoker.CharacterIdInvoke;
            }
            else if (Variable.Type == EnvironmentVariableType.OwnCharacterId)
            {
                return UserDataManager.UsingCharacter.Id;
            }
            else if (Variable.Type == EnvironmentVariableType.BoardId)
            {
                return UserDataManager.BoardData.GetActualId();
            }
            else if (Variable.Type == EnvironmentVariableType.OwnerId)
            {
                // The owner is found by looking up the user's record for the invoker's scenario
                // and reading its master id.
                string scenarioId = eventInvoker.ScenarioId;
                CharacterScenario characterScenario=UserDataManager.GetCharacterScenario(scenarioId);
                return characterScenario.Scenario.MasterId;
            }
            else if (Variable.Type == EnvironmentVariableType.ScenarioId)
            {
                return eventInvoker.ScenarioId;
            }
            else if (Variable.Type == EnvironmentVariableType.Round)
            {
                return MainPage.GetMainViewControl().TacticsWindow.Round.ToString();
            }
            // Any other variable type yields null.
            return null;
        }

        public override Task<string> GetValueAsync(EventInvoker eventInvoker)
        {
            // StartNew runs GetValue on a task-pool thread, so every lookup above runs off the
            // calling thread.
            return Task<string>.Factory.StartNew(() => GetValue(eventInvoker));
        }
    }
}
