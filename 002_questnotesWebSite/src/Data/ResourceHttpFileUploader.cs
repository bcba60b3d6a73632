/*
 * Uploads a file's stream to a fixed HTTP handler in chunks of 4,096,000 bytes, one POST per
 * chunk. StartUpload builds the URL query and asynchronously asks for the request stream.
 * WriteToStreamCallback writes the next chunk starting at _dataSent. ReadHttpResponseCallback
 * reads the reply, then starts the next chunk or raises UploadFinished on the UI dispatcher. Byte
 * counters on the file are updated through the dispatcher. Any exception while handling a reply
 * closes the stream and ends the upload.
 */
using System;
using System.Net;
using System.IO;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using mpost.SilverlightMultiFileUpload.Utils.Constants;
using mpost.SilverlightMultiFileUpload.Contracts;

namespace questnotesWebSite.Data
{
    using Enums = mpost.SilverlightMultiFileUpload.Utils.Constants.Enums;

    public class ResourceHttpFileUploader : IFileUploader
    {
        private QNUesrFile _file;

        /// <summary>
        /// Total size, taken once from the file stream at construction, so FileStream must be set
        /// before the uploader is created.
        /// </summary>
        private long _dataLength;
        /// <summary>
        /// Bytes written into requests so far; it is also the offset where the next chunk starts.
        /// </summary>
        private long _dataSent;
        private bool _isCanceled = false;
        private string _initParams;
        private string UploadUrl;

        /// <summary>
        /// Die UI Dispatcher, über den auf die UI zugegriffen wird.
        /// </summary>
        private Dispatcher _uiDispatcher { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceHttpFileUploader"/> class.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <param name="uiDispatcher">The UI dispatcher.</param>
        public ResourceHttpFileUploader(QNUesrFile file, Dispatcher uiDispatcher)
        {
            this._file = file;
            this._uiDispatcher = uiDispatcher;

            this._dataLength = this._file.FileStream.Length;
            this._dataSent = 0;
            UploadUrl = "http://www.files.example/UploadHandler.ashx";

        }

        /// <summary>
        /// Inits the upload.
        /// </summary>
        public void StartUpload(string initParams)
        {
            _initParams = initParams;
            StartUpload();
        }


        #region IFileUploader Members

        /// <summary>
        /// Cancels the upload.
        /// </summary>
        public void CancelUpload()
        {
            _isCanceled = true;
        }

        /// <summary>
        /// Occurs when the upload is finished.
        /// </summary>
        public event EventHandler UploadFinished;

        #endregion

        #region Inits

        /// <summary>
        /// Starts the upload.
        /// </summary>
        public void StartUpload()
        {
            // last is true when the remainder fits in one chunk. For example, a 10,000,000-byte
            // file posts at offsets 0 and 4,096,000 with last=False. It then posts at 8,192,000
            // with 1,808,000 bytes left and last=True. first is true only at offset 0.
            var currentLength = _dataLength - _dataSent;
            bool last = currentLength <= 4096000;
            bool first = _dataSent == 0;
            var builder = new UriBuilder(UploadUrl);


            // Keeps any query already in UploadUrl by dropping its leading '?' and adding '&'.
            var oldQuery = String.IsNullOrEmpty(builder.Query) ? "" : builder.Query.Remove(0, 1) + "&";

            // The booleans format as "True"/"False". _initParams is appended directly, so it must
            // start with "&", as the queries built by ResourceUserFile and ScenarioUserFile do.
            builder.Query = oldQuery + string.Format("offset={0}&last={1}&first={2}", _dataSent, last, first) + _initParams;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                    builder.Uri);

            request.Method = "POST";
            // Das Hochladen starten
            request.BeginGetRequestStream(new AsyncCallback(WriteToStreamCallback), request);
        }

        #endregion


        /// <summary>
        /// Copies the whole input to output in 4096-byte blocks, queueing a progress update on the
        /// UI thread after each block.
        /// </summary>
        public void PushData(Stream input, Stream output)
        {
            var bytes = new byte[4096];
            var count = 0;
            var fileSize = 0;

            while ((count = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, count);
                fileSize += count;
                _uiDispatcher.BeginInvoke(() =>
                {
                    OnUploadProgressChanged();
                });
            }
        }

        #region WriteToStreamCallback & ReadHttpResponseCallback

        /// <summary>
        /// The Callback after the RequestStream is available.
        /// </summary>
        /// <param name="asynchronousResult">The asynchronous result.</param>
        private void WriteToStreamCallback(IAsyncResult asynchronousResult)
        {
            // With no stream, or after CancelUpload, the chain stops here: no body is sent and no
            // response is requested.
            if (_file.FileStream == null || _isCanceled) return;

            HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

            Stream postStream = webRequest.EndGetRequestStream(asynchronousResult);

            var buffer = new byte[4096];
            int bytesRead = 0;
            int allBytesRead = 0;
            // Seeks to _dataSent, so the next request starts from the first byte not yet posted.
            _file.FileStream.Position = _dataSent;
            //Write 4000KB in Request
            long maxLength = 4096000;

            // The block is read before the size test. The 1001st read exceeds 4,096,000 and is
            // dropped, but the next chunk re-reads it because the position is reset to _dataSent.
            // An Aborted or Error state, or cancelling, ends the chunk early.
            while ((bytesRead = _file.FileStream.Read(buffer, 0, buffer.Length)) != 0 && allBytesRead + bytesRead <= maxLength &&
                _file.State != Enums.FileStates.Aborted && _file.State != Enums.FileStates.Error &&
                !_isCanceled)
            {
                postStream.Write(buffer, 0, bytesRead);
                _dataSent += bytesRead;
                allBytesRead += bytesRead;
                // The progress update runs later on the UI thread and copies whatever _dataSent
                // holds by then.
                _uiDispatcher.BeginInvoke(() => { OnUploadProgressChanged(); });
            }

            postStream.Close();

            webRequest.BeginGetResponse(new AsyncCallback(ReadHttpResponseCallback), webRequest);
            
        }

        /// <summary>
        /// Reads the HTTP response callback.
        /// </summary>
        /// <param name="asynchronousResult">The asynchronous result.</param>
        private void ReadHttpResponseCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                

                HttpWebRequest webRequest = (HttpWebRequest)asynchronousResult.AsyncState;

                HttpWebResponse response = (HttpWebResponse)webRequest.EndGetResponse(asynchronousResult);


                StreamReader streamReader1 = new StreamReader(response.GetResponseStream());
                string responseString = streamReader1.ReadToEnd();
                streamReader1.Close();


                // Marks as confirmed the bytes sent up to this reply, which differs from
                // BytesUploaded counting bytes written.
                _uiDispatcher.BeginInvoke(() =>
               {
                   OnUploadFinishedProgressChanged();
               });
                // More data remains, so the next chunk is posted. When the file is Aborted or
                // Error, neither a new chunk nor UploadFinished follows from here.
                if (_dataSent < _dataLength)
                {
                    if (_file.State != Enums.FileStates.Aborted && _file.State != Enums.FileStates.Error)
                        StartUpload();

                }
                else
                {
                    _uiDispatcher.BeginInvoke(() =>
                        {
                            if (UploadFinished != null)
                                UploadFinished(this, null);
                        });
                }
            }
            catch
            {
                //読み込んでたStreamの開放
                _file.FileStream.Close();
                _file.FileStream.Dispose();
                // Any failure closes the file stream and marks the file as Error, unless it was
                // already Aborted, and ends the upload so its task completes.
                _uiDispatcher.BeginInvoke(() =>
                {
                    if (_file.State != Enums.FileStates.Aborted)
                        _file.State = Enums.FileStates.Error;
                    if (UploadFinished != null)
                        UploadFinished(this, null);
                });

            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Called when [upload progress changed].
        /// </summary>
        private void OnUploadProgressChanged()
        {
            // Bytes written into request bodies so far.
            _file.BytesUploaded = this._dataSent;
        }

        /// <summary>
        /// Called when [upload finished progress changed].
        /// </summary>
        private void OnUploadFinishedProgressChanged()
        {
            // Bytes sent in requests whose responses have been read.
            _file.BytesUploadedFinished = this._dataSent;
        }

        #endregion
    }
}
