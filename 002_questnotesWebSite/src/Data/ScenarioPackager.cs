/*
 * Packs a scenario and the resource files it references into a zip archive, installs such an
 * archive into per-user isolated storage under a folder named by the scenario id, and deletes
 * installed packages. Packaging serializes the scenario as one entry, gathers resource URLs from
 * characters, skills, items, event commands and boards, keeps only URLs under the current user's
 * storage prefix, and downloads each one into its own entry. Loading reads the scenario entry to
 * learn the id, creates the folder, grows the quota if needed and extracts each entry there.
 * Progress is shown through a loading window whose id is shared state, and each path closes it
 * before showing its result dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using Ionic.Zip;
using questnotesWebSite.Command;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using QuestNotesCommon.Attribute;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.Data
{
    public class ScenarioPackager
    {
        /// <summary>
        /// Entry name of the serialized scenario inside the archive; LoadPackageAsync looks the
        /// entry up by exactly this name.
        /// </summary>
        private const String PackageScenarioFileName = "scenario.qns";
        /// <summary>
        /// Storage prefix built from UserDataManager.UserId; GetOwnResourceUrl compares against it,
        /// so it must be set before any resource URL is collected.
        /// </summary>
        private string urlPrefix;
        /// <summary>
        /// Static cache shared by all instances, mapping each command property to whether it
        /// carries ResourceAttribute, so the attribute lookup runs once per property.
        /// </summary>
        private static readonly Dictionary<PropertyInfo, bool> memberTypes = new Dictionary<PropertyInfo, bool>();

        /// <summary>
        /// Id of the loading window now open; ChangeLoadingMessage replaces it, and every close
        /// call uses it, so the order of those calls matters.
        /// </summary>
        private string currentLoadingId;

        /// <summary>
        /// パッケージ化されたシナリオを削除する。
        /// </summary>
        /// <param name="id"></param>
        public void DeletePackage(string id,bool isShowLoadingWindow = true)
        {
            // With isShowLoadingWindow false the method runs silently, as the load rollback uses
            // it; exceptions are swallowed in both modes.
            try
            {
                if (isShowLoadingWindow)
                {
                    ChangeLoadingMessage("Package Deleting...");
                }

                using (var file = IsolatedStorageFile.GetUserStoreForApplication())
                {
                    // The pattern lists file names only, which covers everything extraction
                    // writes, since loading accepts plain names only.
                    var filePath = "scenario/" + id + "/*";
                    var currentFileNames = file.GetFileNames(filePath);
                    for (var i = 0; i < currentFileNames.Count(); i++)
                    {
                        file.DeleteFile("scenario/" + id + "/" + currentFileNames[i]);
                        // Refreshes the message about a third and two thirds of the way through,
                        // e.g. with 9 files after deleting index 3 and index 6.
                        if (isShowLoadingWindow && (i == currentFileNames.Count()/3 || i == currentFileNames.Count()*2/3))
                        {
                            ChangeLoadingMessage("Package Deleting...");
                        }
                    }
                    // Runs after the files are removed; a missing folder or any other exception
                    // goes to the catch.
                    file.DeleteDirectory("scenario/" + id);
                }
                if (isShowLoadingWindow)
                {
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージを削除しました。",NotifyChildWindowButton.OK,NotifyChildWindowType.Info);
                }
            }catch
            {
                if (isShowLoadingWindow)
                {
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージの削除に失敗しました。",NotifyChildWindowButton.OK,NotifyChildWindowType.Error);
                }
            }
        }

        /// <summary>
        /// シナリオ作成用フォルダを作成する。
        /// </summary>
        /// <param name="file"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool CreateScenairoDirectory(IsolatedStorageFile file, string id)
        {
            // The root folder is created on first use.
            if (file.GetDirectoryNames("scenario").Count() == 0)
            {
                file.CreateDirectory("scenario");
            }
            if (file.GetDirectoryNames("scenario/" + id).Count() == 0)
            {
                file.CreateDirectory("scenario/" + id);
                // False means the folder was just created, so the caller proceeds to install.
                return false;
            }
            else
            {
                // True means a folder for this id already exists, i.e. the package is installed.
                return true;
            }
        }

        /// <summary>
        /// パッケージ化されたシナリオを読み込む。
        /// ※シナリオIdを返す。
        /// </summary>
        /// <param name="inputStream"></param>
        public async Task<string> LoadPackageAsync(Stream inputStream)
        {
            // The stream must be a FileStream; the cast comes before the try, so another stream
            // type throws to the caller.
            using (var fs = (FileStream)inputStream)
            {
                string scenarioId = null;
                ChangeLoadingMessage("Package Checking...");
                try
                {
                    using (var zip = Ionic.Zip.ZipFile.Read(fs))
                    {
                        // First throws when the archive has no scenario entry; the catch then
                        // shows the failure dialog, and nothing is deleted because scenarioId is
                        // still null.
                        var scenario = zip.Entries.Where(p => p.FileName == PackageScenarioFileName).First();
                        // The id is read before anything is written, because it names the target
                        // folder.
                        scenarioId = GetScenarioId(scenario);

                        using (var file = IsolatedStorageFile.GetUserStoreForApplication())
                        {
                            ChangeLoadingMessage("Package Installing...");
                            var isExists = CreateScenairoDirectory(file, scenarioId);
                            // An existing install returns null without touching its files, and
                            // without the rollback, which runs only in the catch.
                            if (isExists)
                            {
                                fs.Close();
                                WindowManager.CloseLoadingWindow(currentLoadingId);
                                NotifyChildWindow.ShowDialog("このパッケージは既に読み込まれています。", NotifyChildWindowButton.OK, NotifyChildWindowType.Caution);
                                return null;
                            }

                            // Compares the total uncompressed size of all entries with the free
                            // space left in the store.
                            if (zip.Entries.Sum(p => p.UncompressedSize) > file.AvailableFreeSpace)
                            {
                                WindowManager.CloseLoadingWindow(currentLoadingId);
                                var result = await NotifyChildWindow.ShowDialogTaskAsync("パッケージをインストールするには、容量を拡大する必要があります。", NotifyChildWindowButton.OK, NotifyChildWindowType.Info, (s, e) =>
                                {
                                    // Asks for the missing bytes plus the current quota plus a
                                    // margin of 5000; e.g. 12,000,000 needed, 2,000,000 free and a
                                    // quota of 10,000,000 give 20,005,000.
                                    var requirementSize = zip.Entries.Sum(p => p.UncompressedSize) - file.AvailableFreeSpace + file.Quota + 5000;
                                    var isIncrease = file.IncreaseQuotaTo(requirementSize);
                                    if (!isIncrease)
                                    {
                                        // A refused increase closes the stream and deletes the
                                        // freshly created, still empty folder.
                                        fs.Close();
                                        NotifyChildWindow.ShowDialog("パッケージの読み込みをキャンセルしました。", NotifyChildWindowButton.OK, NotifyChildWindowType.Caution);
                                        if (!String.IsNullOrEmpty(scenarioId))
                                        {
                                            DeletePackage(scenarioId, false);
                                        }
                                        return false;
                                    }
                                    return true;
                                });
                                // A null dialog result is treated as a refusal, so loading stops
                                // with null.
                                if (!(result ?? false)) return null;
                            }

                            foreach (var zipFile in zip.Entries)
                            {
                                // Each entry must be a plain name so extraction stays inside
                                // scenario/<id>; a name with a folder part or a colon throws and
                                // triggers the rollback below.
                                if (!IsPlainFileName(zipFile.FileName))
                                {
                                    throw new IOException("Invalid entry name.");
                                }
                                // FileMode.Create overwrites any earlier file with the same name.
                                var filePath = String.Format("scenario/{0}/{1}", scenarioId, zipFile.FileName);
                                using (var isoStream = new IsolatedStorageFileStream(filePath, FileMode.Create, file))
                                {
                                    zipFile.Extract(isoStream);
                                    isoStream.Close();
                                }
                            }
                        }
                    }
                    // Reached only when every entry was extracted; the scenario id is returned to
                    // the caller.
                    fs.Close();
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージを読み込みました。", NotifyChildWindowButton.OK, NotifyChildWindowType.Info);
                    return scenarioId;
                }
                catch (Exception)
                {
                    fs.Close();
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージの読み込みに失敗しました。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error);
                    // Rolls back a partial install only once the id is known, removing any files
                    // already extracted and the folder.
                    if (!String.IsNullOrEmpty(scenarioId))
                    {
                        DeletePackage(scenarioId, false);
                    }
                }
                // Reached only after the catch, so a failed load returns null.
                fs.Close();
                return null;
            }
        }

        /// <summary>
        /// シナリオからシナリオIdを抜き出す。
        /// </summary>
        /// <param name="scenario"></param>
        /// <returns></returns>
        private static string GetScenarioId(ZipEntry scenario)
        {
            // Extracts the scenario entry into memory; the stream is rewound before reading
            // because extraction leaves its position at the end.
            using (var ms = new MemoryStream())
            {
                scenario.Extract(ms);
                using (var sr = new StreamReader(ms))
                {
                    ms.Seek(0, SeekOrigin.Begin);
                    var data = sr.ReadToEnd();
                    var scenarioData = SerializeUtility.Deserialize<ScenarioData>(data);
                    // The id becomes a folder name, so it has to pass the same plain-name rule as
                    // the entries.
                    if (!IsPlainFileName(scenarioData.Id))
                    {
                        throw new IOException("Invalid scenario id.");
                    }
                    return scenarioData.Id;
                }
            }
        }

        /// <summary>
        /// フォルダ階層を含まない単一の名前かどうかを返す。
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsPlainFileName(string name)
        {
            // Rejects null or empty names, "." and "..", any colon, and any name from which
            // Path.GetFileName strips a folder part; e.g. "img/a.png" yields "a.png", which
            // differs, so false, while "a.png" is true.
            return !String.IsNullOrEmpty(name)
                && name != "." && name != ".."
                && name.IndexOf(':') < 0
                && name == Path.GetFileName(name);
        }

        /// <summary>
        /// 指定したシナリオをパッケージ化する。
        /// </summary>
        /// <param name="outputStream"></param>
        /// <param name="scenarioData"></param>
        public async void PackageAsync(Stream outputStream, ScenarioData scenarioData)
        {
            // The method is async void, so callers cannot await it; the stream must be a
            // FileStream, and errors inside the try end in the failure dialog instead of reaching
            // the caller.
            using (var fs = (FileStream)outputStream)
            {
                try
                {
                    urlPrefix = String.Format("{0}/{1}", "http://storage.example", UserDataManager.UserId);
                    ChangeLoadingMessage("Scneairo Checking...");
                    // URLs are gathered from a clone, while the archive stores the serialization
                    // of the passed scenarioData itself.
                    var cloneScenarioData = scenarioData.Clone();
                    var resourceUrlList = GetResourcesUrl(cloneScenarioData).ToList();
                    ChangeLoadingMessage("Resource Downlaoding...");
                    // Drops the nulls that GetOwnResourceUrl returns for empty or foreign URLs and
                    // removes duplicates, so each URL is downloaded once.
                    var resourceList = resourceUrlList.Where(p => !String.IsNullOrEmpty(p)).Distinct();
                    
                    ChangeLoadingMessage("Resource Packaging...");
                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        zip.AddEntry(PackageScenarioFileName, SerializeUtility.Serialize(scenarioData));
                        if (resourceList.Count() != 0)
                        {
                            // All downloads start together and WhenAll waits for them; if any
                            // fails, WhenAll faults, the catch runs and no archive is saved.
                            var downloadResourceTasks = resourceList.Select(p => DownloadAndAddEntry(zip, p));
                            await TaskEx.WhenAll(downloadResourceTasks);
                        }
                        // The archive is written only after every entry has been added.
                        zip.Save(fs);
                    }
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージを作成しました。", NotifyChildWindowButton.OK, NotifyChildWindowType.Info);
                }
                catch (Exception)
                {
                    WindowManager.CloseLoadingWindow(currentLoadingId);
                    NotifyChildWindow.ShowDialog("パッケージの作成に失敗しました。", NotifyChildWindowButton.OK, NotifyChildWindowType.Error);
                }
                fs.Close();
            }
        }

        /// <summary>
        /// ストリームからバイナリデータを読み込む。
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private byte[] ReadBinaryData(Stream st)
        {
            // Copies the stream in 32 KB chunks until Read returns 0, then returns the whole
            // content as one array.
            var buffer = new byte[32768];
            using (var ms = new MemoryStream())
            {
                int readSize;
                while ((readSize = st.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, readSize);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// URLからデータをダウンロードする。
        /// </summary>
        /// <param name="zip"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private async Task DownloadAndAddEntry(ZipFile zip, string url)
        {
            var client = new WebClient();
            using (var st = await client.OpenReadTaskAsync(url))
            {
                // The entry is named after the last URL segment, a plain name that the load side
                // accepts.
                var fileName = Path.GetFileName(url);
                zip.AddEntry(fileName, ReadBinaryData(st));
                st.Close();
            }
        }

        /// <summary>
        /// 読み込み情報を更新する。
        /// </summary>
        /// <param name="message"></param>
        private void ChangeLoadingMessage(String message)
        {
            // Closes the previous loading window before opening the new one, then records the new
            // id for the next close.
            if (!String.IsNullOrEmpty(currentLoadingId))
            {
                WindowManager.CloseLoadingWindow(currentLoadingId);
            }
            currentLoadingId = WindowManager.ShowLoadingWindow(message);
        }

        /// <summary>
        /// すべてのリソースURLを返す。
        /// </summary>
        /// <param name="scenarioData"></param>
        /// <returns></returns>
        public IEnumerable<string> GetResourcesUrl(ScenarioData scenarioData)
        {
            // Sets the prefix itself so it can be called on its own; the result still holds nulls
            // for empty or foreign URLs, and callers filter them.
            urlPrefix = String.Format("{0}/{1}", "http://storage.example", UserDataManager.UserId);
            var localDatabaseResourceUlrs = GetLocalDatabaseResourceUrl(scenarioData);
            var eventManagerResourceUrls = Enumerable.Empty<String>();
            // Event and board URLs are appended in list order after the character, skill and item
            // URLs.
            foreach (var eventData in scenarioData.EventList)
            {
                eventManagerResourceUrls = eventManagerResourceUrls.Concat(GetEventResourceUrl(eventData));
            }

            var boardResourceUrls = Enumerable.Empty<String>();
            foreach (var boardData in scenarioData.BoardDataList)
            {
                boardResourceUrls = boardResourceUrls.Concat(GetBoardResourceUrl(boardData));
            }

            return localDatabaseResourceUlrs.Concat(eventManagerResourceUrls).Concat(boardResourceUrls);
        }

        /// <summary>
        /// データベースに関するリソースURLを返す。
        /// </summary>
        /// <param name="scenarioData"></param>
        /// <returns></returns>
        private IEnumerable<string> GetLocalDatabaseResourceUrl(ScenarioData scenarioData)
        {
            // The SelectMany calls are lazy, so the URLs are computed only when the result is
            // enumerated, using urlPrefix at that time.
            var charactersResourceUrls = scenarioData.Characters.SelectMany(p => GetDetailDataResourceUrl(p));
            var skillsResourceUrls = scenarioData.Skills.SelectMany(p => GetDetailDataResourceUrl(p));
            var itemsResourceUrls = scenarioData.Items.SelectMany(p => GetDetailDataResourceUrl(p));
            return charactersResourceUrls.Concat(skillsResourceUrls).Concat(itemsResourceUrls);
        }

        /// <summary>
        /// 詳細データに関するリソースURLを返す。
        /// </summary>
        /// <param name="detailData"></param>
        /// <returns></returns>
        private IEnumerable<String> GetDetailDataResourceUrl(IDetailData detailData)
        {
            var result = new List<String>();
            // ImageUrl is always added, even when it maps to null; the thumbnail is added only
            // when its Uri is non-null.
            result.Add(GetOwnResourceUrl(detailData.ImageUrl));
            if (detailData.ThumbnailImageUri != null)
            {
                result.Add(GetOwnResourceUrl(detailData.ThumbnailImageUri.ToString()));
            }
            return result;
        }

        /// <summary>
        /// 自身のリソースURLの場合、URLを返す。
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetOwnResourceUrl(string url)
        {
            // Any URL that is empty or does not start with the prefix maps to null.
            if (!String.IsNullOrEmpty(url) && url.StartsWith(urlPrefix))
            {
                return url;
            }
            return null;
        }

        /// <summary>
        /// イベントに関するリソースURLを返す。
        /// </summary>
        /// <param name="eventData"></param>
        /// <returns></returns>
        private IEnumerable<string> GetEventResourceUrl(EventData eventData)
        {
            var result = new List<String>();
            // Each command is cast to BaseCommand, and every public property of its runtime type
            // is checked.
            foreach (BaseCommand command in eventData.CommandList)
            {
                var propertyInfoArray = command.GetType().GetProperties();
                foreach (var propertyInfo in propertyInfoArray)
                {
                    // Cached properties skip the attribute lookup; only those marked true
                    // contribute a value.
                    if (memberTypes.ContainsKey(propertyInfo))
                    {
                        if (memberTypes[propertyInfo])
                        {
                            // A null value becomes an empty string and is mapped to null by
                            // GetOwnResourceUrl.
                            var value = Convert.ToString(propertyInfo.GetValue(command, null));
                            result.Add(GetOwnResourceUrl(value));
                        }
                        continue;
                    }

                    // The lookup includes inherited attributes, so a property that inherits
                    // ResourceAttribute counts as a resource.
                    var resourceAttribute = propertyInfo.GetCustomAttributes(typeof(ResourceAttribute), true).FirstOrDefault();
                    if (resourceAttribute != null)
                    {
                        memberTypes.Add(propertyInfo, true);
                        var value = Convert.ToString(propertyInfo.GetValue(command, null));
                        result.Add(GetOwnResourceUrl(value));
                    }
                    else
                    {
                        memberTypes.Add(propertyInfo, false);
                    }
                }
            }
            // Child events are walked recursively, so resources in nested commands are collected
            // as well.
            foreach (var childEvent in eventData.ChildEvent)
            {
                result.AddRange(GetEventResourceUrl(childEvent));
            }
            return result;
        }
        
        /// <summary>
        /// 盤面に関するリソースURLを返す。
        /// </summary>
        /// <param name="boardData"></param>
        /// <returns></returns>
        private IEnumerable<string> GetBoardResourceUrl(BoardData boardData)
        {
            var result = new List<string>();

            // A board contributes its image, active sound and sound, each possibly null, followed
            // by the URLs of its events.
            var imageResourceUrl = GetOwnResourceUrl(boardData.Image);
            result.Add(imageResourceUrl);

            var activeSoundResourceUrl = GetOwnResourceUrl(boardData.ActiveSound);
            result.Add(activeSoundResourceUrl);

            var soundResourceUrl = GetOwnResourceUrl(boardData.Sound);
            result.Add(soundResourceUrl);

            foreach (var eventData in boardData.EventList)
            {
                result.AddRange(GetEventResourceUrl(eventData));
            }

            return result;
        }
    }
}
