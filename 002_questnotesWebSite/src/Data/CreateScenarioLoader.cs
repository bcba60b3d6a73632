/*
 * Scenario loader for data that is already in memory. LoadData hands back the given string as an
 * already completed task. LoadCharacterScenario deserializes the string as ScenarioData. It then
 * asks the service for the character scenario with that Id, using the current user's client and
 * token.
 */
using System.Diagnostics.Contracts;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Xml.Serialization;

namespace questnotesWebSite.Data
{
    public class CreateScenarioLoader : ScenarioLoaderBase
    {
        protected override Task<string> LoadData(string value)
        {
            TaskCompletionSource<string> completionSource = new TaskCompletionSource<string>();
            completionSource.SetResult(value);
            return completionSource.Task;
        }
        protected override Task<ServiceReference1.CharacterScenario> LoadCharacterScenario(string value)
        {
            var data = QuestNotesCommon.Utility.SerializeUtility.Deserialize<ScenarioData>(value);
            return Extend.ServiceClientAsyncExtend.GetCharacterScenarioTaskAsync(Manager.UserDataManager.QuestNotesClient, Manager.UserDataManager.UserToken, data.Id);
        }
    }
}
