/*
 * A UserFile whose upload is exposed as a Task. UploadTask marks the file as uploading and creates
 * a ResourceHttpFileUploader bound to this file and the UI dispatcher. It subscribes to the
 * uploader's UploadFinished event and starts it with the caller's query. The finish handler drops
 * the uploader, turns any state other than Aborted or Error into UploadCompleteWaitingForFile, and
 * completes the task with that state. Subclasses build the query and add identity through
 * GetIdentifyQuery.
 */
using mpost.SilverlightMultiFileUpload.Contracts;
using mpost.SilverlightMultiFileUpload.Utils.Constants;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System.Threading.Tasks;
using System.Windows.Browser;
using System.Windows.Threading;
using mpost.SilverlightMultiFileUpload.Core;
using System;

namespace questnotesWebSite.Data
{
    using Enums = mpost.SilverlightMultiFileUpload.Utils.Constants.Enums;

    public class QNUesrFile : UserFile
    {
        protected IFileUploader _fileUploader;

        /// <summary>
        /// Gets or sets the upload task source.
        /// </summary>
        /// <value>The upload task source.</value>
        public TaskCompletionSource<Enums.FileStates> UploadTaskSource { get; set; }

        public Task<Enums.FileStates> UploadTask(string query, Dispatcher uiDispatcher)
        {
            State = Enums.FileStates.UploadingFile;
            // Each call gets a fresh completion source, so a new upload does not reuse an earlier
            // task.
            UploadTaskSource = new TaskCompletionSource<Enums.FileStates>();
            _fileUploader = new ResourceHttpFileUploader(this, uiDispatcher);

            // Subscribing before StartUpload makes sure a finish raised by the uploader reaches
            // this handler.
            _fileUploader.UploadFinished += fileUploader_UploadFinished;
            _fileUploader.StartUpload(query);
            return UploadTaskSource.Task;
        }
        
        protected string GetIdentifyQuery()
        {
            string key = "", id = "";
            if (UserDataManager.UserToken != null)
            {
                key = UserDataManager.UserToken.Key;
                id = UserDataManager.UserToken.Id;
            }
            // Without a token, both values are empty, giving "id=&key=".
            return string.Format("id={0}&key={1}", id, key);
        }

        /// <summary>
        /// Handles the UploadFinished event of the fileUploader control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void fileUploader_UploadFinished(object sender, EventArgs e)
        {
            _fileUploader = null;

            if (State != Enums.FileStates.Aborted && State != Enums.FileStates.Error)
            {
                State = Enums.FileStates.UploadCompleteWaitingForFile;
            }
            // TrySetResult does not throw if the task was already completed.
            UploadTaskSource.TrySetResult(State);
        }


    }
}
