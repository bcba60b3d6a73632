/*
 * Loads a scenario by ID. The text is read from the application's isolated storage when
 * scenario/<id>/scenario.qns exists there, and is downloaded from the scenario storage service as
 * UTF-8 otherwise. The character scenario always comes from the service with the flag true.
 * Whether a local copy was used is kept in isLocal and written to ScenarioData.IsLocal in Loaded.
 */
using System.Threading.Tasks;
using System.Windows;
using questnotesWebSite.Extend;
using System.IO.IsolatedStorage;
using System.IO;
using System.Text;
using System.Net;
using questnotesWebSite.Manager;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data
{
    public class ScenarioLoader : ScenarioLoaderBase
    {
        /// <summary>
        /// Set to true only inside LoadLoclScenario, when a local file is read; Loaded copies it
        /// onto the scenario data.
        /// </summary>
        bool isLocal = false;

        protected override Task<string> LoadData(string value)
        {
            var task = LoadLoclScenario(value);
            // A null task means there is no readable local copy, so the remote download is used
            // instead.
            if (task != null)
                return task;

            string uri = string.Format("http://scenario-storage.example/scenario/{0}", value);
            var wc = new WebClient { Encoding = Encoding.UTF8 };
            return wc.DonwloadStringNoCasheTaskAsync(uri);
        }

        /// <summary>
        /// Reads the stored file synchronously and returns it as an already completed task, so
        /// LoadData's caller can await either source the same way; a missing file or any storage or
        /// read exception yields null.
        /// </summary>
        private Task<string> LoadLoclScenario(string value)
        {
            try
            {
                using (var storage = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    string key = "scenario/" + value + "/scenario.qns";
                    storage.GetFileNames("scenario/*");
                    if (storage.FileExists(key))
                    {
                        TaskCompletionSource<string> taskCompletionSource = new TaskCompletionSource<string>();
                        using (IsolatedStorageFileStream isoFileStream = new IsolatedStorageFileStream(key, FileMode.Open, storage))
                        {
                            using (StreamReader reader = new StreamReader(isoFileStream))
                            {
                                var str = reader.ReadToEnd();
                                isLocal = true;
                                taskCompletionSource.SetResult(str);
                                reader.Close();
                            }
                            isoFileStream.Close();
                            return taskCompletionSource.Task;
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        protected override void Loaded(ScenarioData scenarioData, CharacterScenario characterScenario)
        {
            scenarioData.IsLocal = isLocal;
            base.Loaded(scenarioData, characterScenario);
        }

        protected override Task<CharacterScenario> LoadCharacterScenario(string value)
        {
            var task = UserDataManager.QuestNotesClient.GetCharacterScenarioTaskAsync(
                                UserDataManager.UserToken
                                , value
                                , true);

            return task;
        }
    }
}
