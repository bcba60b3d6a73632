/*
 * Loads a scenario that was opened from a URL. The scenario text is downloaded from the full URL
 * as UTF-8. The character scenario comes from the service, using the URL without its query string,
 * when a user is signed in; otherwise it is the entry UserDataManager holds for the full URL.
 * After loading, the scenario's Id is taken from the character scenario.
 */
using System.Net;
using questnotesWebSite.Extend;
using System.Threading.Tasks;
using questnotesWebSite.ServiceReference1;
using System.Text;

namespace questnotesWebSite.Data
{
    public class OpenBoardLoader : ScenarioLoaderBase
    {
        protected string GetNonQueryUrl(string url)
        {
            // Cuts everything from the first '?' on, e.g. 'a.qns?id=B1' becomes 'a.qns'; a URL
            // without '?' comes back unchanged.
            string nonQueryUrl = url;
            if (url.Contains("?"))
                nonQueryUrl = url.Remove(url.IndexOf("?"));

            return nonQueryUrl;
        }

        protected override void Loaded(ScenarioData scenarioData, CharacterScenario characterScenario)
        {
            // ScenarioLoaderBase has already copied the file's Id into BaseScenairoId before this
            // runs, so that copy survives while Id becomes the character scenario's.
            scenarioData.Id = characterScenario.Scenario.Id;
        }

        protected override Task<string> LoadData(string value)
        {
            var wc = new WebClient { Encoding = Encoding.UTF8 };
            return wc.DonwloadStringNoCasheTaskAsync(value);
        }

        protected override Task<CharacterScenario> LoadCharacterScenario(string value)
        {
            string url = GetNonQueryUrl(value);
            // Without a signed-in user (the stand-alone start) the character scenario that App
            // registered under the scenario data URL is used.
            Task<CharacterScenario> task = TaskEx.FromResult(Manager.UserDataManager.GetCharacterScenario(value));
            if (Manager.UserDataManager.User != null)
            {
                task = Manager.UserDataManager.QuestNotesClient.GetCharacterScenarioTaskAsync(
                                                                        Manager.UserDataManager.UserToken
                                                                        , url
                                                                        , false);
            }
            return task;
        }
    }
}
