/*
 * Talks to the game server's HTTP handlers to upload and delete user files. Each request carries
 * the object ID plus the user ID and token key from UserDataManager as query parameters. Requests
 * are sent with WebClient without waiting for an answer. UploadFile streams the data through
 * PushData once the write stream opens. It returns the storage address where the file is expected,
 * built from the upload type, without waiting for the upload to finish.
 */
using System;
using System.IO;
using System.Net;
using System.Windows;
using mpost.SilverlightMultiFileUpload.Core;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Utility
{
    public static class UploadUtility
    {
        public const string BaseServerUrl = "http://www.gamehub.example";
        public const string BaseUrl = "http://storage.gamehub.example";

        public static int GetLimit(UserType type)
        {
            // Free gives 4000*10000 = 40,000,000, Premium gives 20060*10000 = 200,600,000 and
            // Administrator gives int.MaxValue; any other type gives 0.
            return type == UserType.Free ? 4000*10000 : type == UserType.Premium ? 20060*10000 : type == UserType.Administrator ? int.MaxValue : 0;
        }

        public static void DeleteScenarioFile(string objectId)
        {
            // UserToken is read outside the try, so this method needs a signed-in token. Only
            // errors raised while building and starting the request reach the message box, because
            // the response is never examined.
            var key = UserDataManager.UserToken.Key;
            var id = UserDataManager.UserId;
            try
            {
                var url = BaseServerUrl + "/DeleteHandler.ashx?type=scenario&objectId={0}&id={1}&key={2}";
                var builder = new UriBuilder(string.Format(url, objectId, id, key));
                var webclient = new WebClient();
                webclient.DownloadStringAsync(builder.Uri);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
        public static void DeleteResourceFile(string objectId)
        {
            // Same request shape as DeleteScenarioFile but with type=resource, so the same token
            // precondition holds.
            var key = UserDataManager.UserToken.Key;
            var id = UserDataManager.UserId;
            try
            {
                var url = BaseServerUrl + "/DeleteHandler.ashx?objectId={0}&id={1}&key={2}&type=resource";
                var builder = new UriBuilder(string.Format(url, objectId, id, key));
                var webclient = new WebClient();
                webclient.DownloadStringAsync(builder.Uri); 
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        public static string UploadFile(string fileName, Stream data, UploadType type, string objectId, string resourceType = null)
        {
            var file = new UserFile();
            file.FileStream = data;
            // Without a token, the upload still goes out with empty id and key values.
            var key = "";
            var userId = "";
            if (UserDataManager.UserToken != null)
            {
                key = UserDataManager.UserToken.Key;
                userId = UserDataManager.UserToken.Id;
            }
            try
            {
                var url = BaseServerUrl + "/UploadHandler.ashx?name={0}&type={1}&objectId={2}&id={3}&key={4}";
                if (!string.IsNullOrEmpty(resourceType))
                {
                    url += "&resource=" + resourceType;
                }
                var builder = new UriBuilder(string.Format(url, fileName, type.ToString().ToLower(), objectId, userId, key));
                var webclient = new WebClient();
                
                webclient.OpenWriteCompleted += (sender, e) =>
                                                    {
                                                        // On error or cancellation, only the source stream
                                                        // is closed. Otherwise all bytes are copied into the
                                                        // request stream and both streams are closed, which
                                                        // completes the request body.
                                                        if (e.Error != null || e.Cancelled)
                                                        {
                                                            data.Close();
                                                            return;
                                                        }
                                                        UploadUtility.PushData(
                                                            data, e.Result);

                                                        e.Result.Close();
                                                        data.Close();
                                                    };

                webclient.OpenWriteAsync(builder.Uri);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            // Returned at once, before the asynchronous upload ends. Scenario paths use the
            // container name, Resource paths use the user's ID, and other types use an image
            // folder named after the lowercased type.
            if (type == UploadType.Scenario)
            {
                return string.Format("http://storage.gamehub.example/{0}/{1}", GetContainerName(type), objectId);
            }
            else if (type == UploadType.Resource)
            {
                return string.Format("http://storage.gamehub.example/{0}/{1}",  UserDataManager.User.Id, objectId);
            }
            else
            {
                return string.Format("http://storage.gamehub.example/image/{0}/{1}", type.ToString().ToLower(), objectId);
            }
        }

        private static void c_OpenWriteCompleted(object sender, OpenWriteCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Pairs each type with its thumbnail type; for example, ItemThumb gives item. Resource and
        /// any other type give null.
        /// </summary>
        public static string GetContainerName(UploadType type)
        {
            if (type == UploadType.Character || type == UploadType.CharacterThumb)
            {
                return "character";
            }
            if (type == UploadType.Item || type == UploadType.ItemThumb)
            {
                return "item";
            }
            if (type == UploadType.Skill || type == UploadType.SkillThumb)
            {
                return "skill";
            }
            if (type == UploadType.Scenario || type == UploadType.ScenarioThumb)
            {
                return "scenario";
            }
            return null;
        }

        public static void PushData(Stream input, Stream output)
        {
            // pushes bytes from input to output
            byte[] block = new byte[4096];
            int bytesRead;
            // Copies from the input's current position until Read returns 0, in chunks of at most
            // 4096 bytes. For example, a 10,000-byte input is written as 4096, 4096 and 1808
            // bytes. Neither stream is flushed or closed here.
            while ((bytesRead = input.Read(block, 0, block.Length)) != 0)
            {
                output.Write(block, 0, bytesRead);
            }
        }
    }
}
