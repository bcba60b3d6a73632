// Part of the game server's stand-in: the upload handler (UploadHandler.ashx). The uploaded bytes
// are kept in the store's files under the storage URL that the client names for them.
using System;
using System.Collections.Specialized;
using System.Linq;

namespace GameServer
{
    public partial class HttpSide
    {
        /// <summary>
        /// One upload or one part of it (offset, first, last when sent in parts) from a signed-in
        /// user (id = the token's id). The file's URL is on the storage host of the handler's site:
        /// scenario/objectId for a scenario, userId/objectId for a resource, image/type/objectId else.
        /// </summary>
        byte[] HandleUploadHandler(Uri url, NameValueCollection query, byte[] body)
        {
            var user = store.Users.FirstOrDefault(u => u.Token != null && u.Token.Id == query["id"]);
            if (user == null) return null;
            var type = query["type"];
            var path = type == "scenario" ? "scenario/" + query["objectId"]
                : type == "resource" ? user.User.Id + "/" + query["objectId"]
                : "image/" + type + "/" + query["objectId"];
            var host = url.Host.StartsWith("www.") ? "storage." + url.Host.Substring(4) : url.Host;
            var key = Store.FileKey(new Uri("http://" + host + "/" + path));
            byte[] stored;
            if (query["first"] == null || query["first"] == "True" || !store.Files.TryGetValue(key, out stored)) stored = new byte[0];
            var offset = query["offset"] == null ? 0 : Math.Min(long.Parse(query["offset"]), stored.Length);
            store.Files[key] = stored.Take((int)offset).Concat(body).ToArray();
            return new byte[0];
        }
    }
}
