// Stand-in for mpost's SilverlightMultiFileUpload: the upload file model, its states and the file list; the uploading itself is the caller's IFileUploader.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using mpost.SilverlightMultiFileUpload.Utils.Constants.Enums;

namespace mpost.SilverlightMultiFileUpload.Utils.Constants.Enums
{
    public enum FileStates
    {
        Pending,
        Uploading,
        UploadingFile,
        UploadCompleteWaitingForFile,
        Finished,
        Error,
        Aborted,
        Deleted
    }
}

namespace mpost.SilverlightMultiFileUpload.Contracts
{
    /// <summary>Sends one file; raises UploadFinished when every byte is sent.</summary>
    public interface IFileUploader
    {
        void StartUpload(string initParams);
        void CancelUpload();
        event EventHandler UploadFinished;
    }
}

namespace mpost.SilverlightMultiFileUpload.Core
{
    /// <summary>A file to upload: its stream, its size and how far its upload got.</summary>
    public class UserFile : INotifyPropertyChanged
    {
        string fileName;
        Stream fileStream;
        FileStates state = FileStates.Pending;
        long bytesUploaded, bytesUploadedFinished;

        public string FileName { get { return fileName; } set { fileName = value; OnPropertyChanged("FileName"); } }

        public Stream FileStream
        {
            get { return fileStream; }
            set { fileStream = value; OnPropertyChanged("FileStream"); OnPropertyChanged("FileSize"); }
        }

        /// <summary>The size in bytes (0 without a stream).</summary>
        public double FileSize { get { return fileStream != null && fileStream.CanSeek ? fileStream.Length : 0; } }

        public FileStates State { get { return state; } set { if (state == value) return; state = value; OnPropertyChanged("State"); } }

        public long BytesUploaded { get { return bytesUploaded; } set { bytesUploaded = value; OnPropertyChanged("BytesUploaded"); } }

        /// <summary>The bytes the server has confirmed.</summary>
        public long BytesUploadedFinished { get { return bytesUploadedFinished; } set { bytesUploadedFinished = value; OnPropertyChanged("BytesUploadedFinished"); } }

        /// <summary>Stops the upload: the uploader sees the Aborted state and sends no more.</summary>
        public void CancelUpload()
        {
            if (State == FileStates.Pending || State == FileStates.Uploading || State == FileStates.UploadingFile) State = FileStates.Aborted;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The files of one upload window. A file whose upload completed is Finished (no server step
    /// follows here); once no file is left uploading, AllFilesFinished is raised.
    /// </summary>
    public class FileCollection : ObservableCollection<UserFile>
    {
        public FileCollection(string customParams, int maxUploads, Dispatcher dispatcher)
        {
            CustomParams = customParams;
            MaxUploads = maxUploads;
        }

        /// <summary>Query text the uploads carry.</summary>
        public string CustomParams { get; private set; }

        /// <summary>How many files may upload at the same time.</summary>
        public int MaxUploads { get; private set; }

        public bool IsUploading { get; set; }

        public event EventHandler AllFilesFinished;

        /// <summary>Starts watching the files' uploads; raises AllFilesFinished when none is left uploading.</summary>
        public void UploadFiles()
        {
            IsUploading = true;
            CheckFinished();
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null) foreach (UserFile f in e.OldItems) f.PropertyChanged -= File_PropertyChanged;
            if (e.NewItems != null) foreach (UserFile f in e.NewItems) f.PropertyChanged += File_PropertyChanged;
            base.OnCollectionChanged(e);
        }

        protected override void ClearItems()
        {
            foreach (var f in this) f.PropertyChanged -= File_PropertyChanged;
            base.ClearItems();
        }

        void File_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "State") return;
            var file = (UserFile)sender;
            if (file.State == FileStates.UploadCompleteWaitingForFile) file.State = FileStates.Finished;
            CheckFinished();
        }

        void CheckFinished()
        {
            if (!IsUploading) return;
            if (this.Any(f => f.State == FileStates.Pending || f.State == FileStates.Uploading || f.State == FileStates.UploadingFile || f.State == FileStates.UploadCompleteWaitingForFile)) return;
            IsUploading = false;
            AllFilesFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
