/*
 * Uploads a resource file and records where it will be stored. UploadResrouce fills a new
 * BlobDataItem with the file name and either the given blob id or a fresh GUID. It adds the file
 * size and a storage URL made from the user id and blob id, and stores the item in BlobDataItem.
 * It then starts the upload with a query of name, type, object id, identity and resource type.
 */
using mpost.SilverlightMultiFileUpload.Utils.Constants;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System;
using System.Windows.Browser;
using System.Windows.Threading;

namespace questnotesWebSite.Data
{
    public class ResourceUserFile : QNUesrFile
    {
        BlobDataItem blobDataItem;

        public ResourceUserFile()
            : base()
        {
            BlobDataItem = new BlobDataItem();
        }

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        /// <value>The data item.</value>
        public BlobDataItem BlobDataItem
        {
            get { return blobDataItem; }
            set { blobDataItem = value; }
        }

        public void UploadResrouce(string blobId, Controls.Master.ResourceType type, Dispatcher uiDispatcher)
        {

            var blobDataItem = new BlobDataItem();

            blobDataItem.Name = FileName;
            // An existing blob id is reused; a null or empty one gets a new GUID.
            if (string.IsNullOrEmpty(blobId))
            {
                blobDataItem.Id = Guid.NewGuid().ToString();
            }
            else
            {
                blobDataItem.Id = blobId;
            }
            blobDataItem.Size = (long)this.FileSize;
            // UserDataManager.User must not be null here.
            blobDataItem.Url = string.Format("http://storage.files.example/{0}/{1}", UserDataManager.User.Id, blobDataItem.Id);

            this.BlobDataItem = blobDataItem;

            // Starts with "&" because the uploader appends it right after its own
            // offset/last/first parameters.
            var query = string.Format("&name={0}&type={1}&objectId={2}&{3}&resource={4}",HttpUtility.UrlEncode(FileName), Utility.UploadType.Resource.ToString().ToLower(), blobDataItem.Id, GetIdentifyQuery(), type.ToString().ToLower());
            
            // The returned task is discarded, so callers follow the outcome through the file's
            // State.
            UploadTask(query, uiDispatcher);
        }
    }
}
