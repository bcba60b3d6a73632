// Part of the game server's stand-in: the upload and delete handlers of the files users store
// (scenarios, resources, images), kept in the store's files where the client reads them back.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;

namespace GameServer
{
    public partial class HttpSide
    {
        /// <summary>The hosts the client reads stored files from (UploadUtility, ScenarioLoader, ResourceUserFile, ScenarioPackager).</summary>
        static readonly string[] StorageHosts = { "storage.gamehub.example", "scenario-storage.example", "storage.files.example", "storage.example" };

        /// <summary>
        /// Stores the uploaded bytes: whole, or in parts (offset, first, last) appended in order.
        /// </summary>
        byte[] HandleUploadHandler(Uri url, NameValueCollection query, byte[] body)
        {
            var path = StoredPath(query);
            if (path == null) return null;
            foreach (var host in StorageHosts)
            {
                var key = Store.FileKey(new Uri("http://" + host + "/" + path));
                byte[] before;
                if (query["first"] == null || query["first"].Equals("true", StringComparison.OrdinalIgnoreCase) || !store.Files.TryGetValue(key, out before))
                    before = new byte[0];
                store.Files[key] = before.Concat(body).ToArray();
            }
            return Encoding.UTF8.GetBytes("OK");
        }

        byte[] HandleDeleteHandler(Uri url, NameValueCollection query, byte[] body)
        {
            var path = StoredPath(query);
            if (path == null) return null;
            foreach (var host in StorageHosts) store.Files.Remove(Store.FileKey(new Uri("http://" + host + "/" + path)));
            return Encoding.UTF8.GetBytes("OK");
        }

        /// <summary>Where the file of the query is kept: scenario/id, user/id for resources, image/type/id; null when the user is not signed in.</summary>
        string StoredPath(NameValueCollection query)
        {
            // The uploads name the user by its token's id, the deletes by the user's id.
            var user = store.Users.FirstOrDefault(u => u.Token != null && (u.Token.Id == query["id"] || u.User.Id == query["id"]));
            if (user == null) return null;
            var type = (query["type"] ?? "").ToLowerInvariant();
            var objectId = query["objectId"] ?? "";
            if (type == "scenario") return "scenario/" + objectId;
            if (type == "resource") return user.User.Id + "/" + objectId;
            return "image/" + type + "/" + objectId;
        }
    }
}
