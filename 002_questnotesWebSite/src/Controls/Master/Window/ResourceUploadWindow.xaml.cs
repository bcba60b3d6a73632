/*
 * Lets the user pick or drop resource files, checks each one against a per-file size cap and the
 * user's remaining quota, and queues the accepted files in LocalFiles, which the list box shows.
 * Setting BlobId switches the window to single-file mode, where each new selection replaces the
 * queue and the window is drawn 70 shorter. Upload starts each pending file with the blob id and
 * resource type. Collection changes drive the visual states Empty, Selected, Uploading and
 * Finished. When the collection reports that all files are done, a notice is shown and the dialog
 * closes with true, whether or not every file finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;
using mpost.SilverlightMultiFileUpload.Contracts;
using mpost.SilverlightMultiFileUpload.Core;
using mpost.SilverlightMultiFileUpload.Utils.Constants;
using System.Windows.Threading;
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Controls.Master.Window
{
	using Enums = mpost.SilverlightMultiFileUpload.Utils.Constants.Enums;

	public partial class ResourceUploadWindow : global::System.Windows.Controls.FloatableWindow
	{
		/// <summary>
		/// Assigning a blob id also forces single-file mode, which is read when the window loads
		/// and whenever files are chosen.
		/// </summary>
		public String BlobId
		{
			get
			{
				return blobId;
			}
			set
			{
				this.blobId = value;
				this.IsAllowMultipleSelect = false;
			}
		}

		private String blobId;
		
		//複数選択許可
		public Boolean IsAllowMultipleSelect
		{
			get;
			set;
		}

		public BlobDataItem BlobDataItem
		{
			get;
			set;
		}
				
		public ResourceType Type
		{
			get;
			set;
		}

		public Boolean? DialogResultFile
		{
			get;
			set;
		}

		public OpenFileDialog DialogOpenFile
		{
			get;
			set;
		}
		
		public ResourceUploadWindow()
		{
			InitializeComponent();

			//初期設定では複数選択を許可
			IsAllowMultipleSelect = true;

			LocalFiles = new mpost.SilverlightMultiFileUpload.Core.FileCollection("", 10, this.Dispatcher);
			// The list box binds directly to LocalFiles, so adding or removing a file updates the
			// view and raises CollectionChanged below.
			this.listBoxFiles.ItemsSource = LocalFiles;
			this.LocalFiles.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(LocalFiles_CollectionChanged);
			this.LocalFiles.AllFilesFinished += new EventHandler(LocalFiles_AllFilesFinished);
			this.DialogOpenFile = new OpenFileDialog();

			this.Loaded += ResourceUploadWindow_Loaded;
		}

		void LocalFiles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (LocalFiles.Count == 0)
			{
				textBlockDropNotify.Visibility = System.Windows.Visibility.Visible;
				VisualStateManager.GoToState(this, "Empty", true);
				this.buttonUpload.IsEnabled = false;
			}
			else
			{
				textBlockDropNotify.Visibility = System.Windows.Visibility.Collapsed;
				buttonUpload.IsEnabled = true;
				// Uploading wins over Finished: if any file is still uploading, the state is
				// Uploading even when others have finished. Selected is used only when no file is
				// uploading or finished.
				if (LocalFiles.FirstOrDefault(f => (f.State == Enums.FileStates.Uploading))!=null)
					VisualStateManager.GoToState(this, "Uploading", true);
				else if (LocalFiles.FirstOrDefault(f => (f.State == Enums.FileStates.Finished)) != null)
					VisualStateManager.GoToState(this, "Finished", true);
				else
					VisualStateManager.GoToState(this, "Selected", true);
			}
		}

		void LocalFiles_AllFilesFinished(object sender, EventArgs e)
		{
			// Compares the finished count with the total, so with 3 files and 2 finished the error
			// notice is shown instead. Either path sets DialogResult to true once the user
			// dismisses the notice.
			if (LocalFiles.Where(p => (p.State == Enums.FileStates.Finished)).Count() == LocalFiles.Count)
			{
				VisualStateManager.GoToState(this, "Finished", true);
				NotifyChildWindow.ShowDialog("アップロードが完了しました。",
					 NotifyChildWindowButton.OK,
					 NotifyChildWindowType.Info,
					 (s, eventArgs) =>
					 {
						 this.DialogResult = true;
					 });
			}
			else
			{
				NotifyChildWindow.ShowDialog("アップロード中にエラーが発生しました。",
					NotifyChildWindowButton.OK,
					NotifyChildWindowType.Error,
					(s, eventArgs) =>
					{
						this.DialogResult = true;
					});
			}
		}

		void ResourceUploadWindow_Loaded(object sender, RoutedEventArgs e)
		{
			if (!this.IsAllowMultipleSelect)
			{
				// Single-file mode shrinks both the list box and the window by 70 on load.
				this.listBoxFiles.Height -= 70;
				this.Height -= 70;
			}

			//容量制限
			long limit = UploadUtility.GetLimit(UserDataManager.User.UserType);
			long p;
			// The template already in textBlockLimit.Text receives the limit and the used size in
			// units of 1,000,000 bytes, plus the used percentage. A zero total skips the division.
			// For example, 30,000,000 used of a 100,000,000 limit gives 100, 30 and 30.
			if (UserDataManager.TotalResourceSize == 0)
			{
				p = 0;
				this.textBlockLimit.Text = string.Format(this.textBlockLimit.Text, limit / 1000000, UserDataManager.TotalResourceSize / 1000000, p);
			}
			else
			{
				double percentage = ((double)UserDataManager.TotalResourceSize / limit) * 100;
				// The cast truncates, so 29.9 percent is shown as 29.
				p = (long)percentage;
				this.textBlockLimit.Text = string.Format(this.textBlockLimit.Text, limit / 1000000, UserDataManager.TotalResourceSize / 1000000, p);
			}
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			//アップロード中なら中断する
			foreach (var file in this.LocalFiles)
			{
				if (file.State == Enums.FileStates.Uploading)
				{
					// Only files that are currently uploading are cancelled, and the dialog then
					// closes with true.
					file.CancelUpload();
				}
			}
			this.DialogResult = true;
		}

		public FileCollection LocalFiles
		{
			get;
			set;
		}

		private void buttonRefer_Click(object sender, RoutedEventArgs e)
		{
			//音楽と画像で拡張子変更！
			if (Type == ResourceType.Picture)
			{
				this.DialogOpenFile.Multiselect = false;
				this.DialogOpenFile.Filter = "Image files (*.jpg;*.png)|*.jpg;*.png";
			}
			if (Type == ResourceType.Sound)
			{
				this.DialogOpenFile.Multiselect = false;
				this.DialogOpenFile.Filter = "Sound files (*.mp3;*.wma)|*.mp3;*.wma";
			}

			this.DialogOpenFile.Multiselect = this.IsAllowMultipleSelect;
			DialogResultFile = this.DialogOpenFile.ShowDialog();
			// A cancelled or closed dialog (false or null) leaves the queue unchanged.
			if (!DialogResultFile.HasValue || !DialogResultFile.Value)
			{
				return;
			}


			ValidateFiles(this.DialogOpenFile.Files);
		}

		private void ValidateFiles(IEnumerable<FileInfo> files)
		{
			bool isOverSize = false;
			bool isLimit = false;

			//容量制限
			long limit = UploadUtility.GetLimit(UserDataManager.User.UserType);

			if (!IsAllowMultipleSelect)
			{
				// Single-file mode empties the queue before validation, so the new file replaces
				// the old one.
				LocalFiles.Clear();
			}
			//ファイルバリデーション
			foreach (var file in files)
			{
				//サイズが4MBを超えている
				if (file.Length > 4000000)
				{
					isOverSize = true;
				}
				//ユーザーの容量を超えている
				else if (UserDataManager.TotalResourceSize + file.Length > limit)
				{
					isLimit = true;
				}
				else
				{
					UserDataManager.TotalResourceSize += file.Length;
					AddFile(file);
				}
			}

			//サイズ超えていたらエラーメッセージ
			if (isOverSize)
			{
				NotifyChildWindow dialog = new NotifyChildWindow();
				dialog.ButtonType = NotifyChildWindowButton.OK;
				dialog.NotifyType = NotifyChildWindowType.Error;
				dialog.MessageContent = "4MB以上のファイルをリソースにアップロードすることはできません。";
				dialog.ShowDialog();
			}

			//制限超えているばあいエラーメッセージ
			if (isLimit)
			{
				NotifyChildWindow dialog = new NotifyChildWindow();
				dialog.ButtonType = NotifyChildWindowButton.OK;
				dialog.NotifyType = NotifyChildWindowType.Error;
				dialog.MessageContent = "リソースの合計容量を超えています。";
				dialog.ShowDialog();
			}
		}

		private void AddFile(FileInfo file)
		{
			var fileName = file.Name;

			var f = new ResourceUserFile();
			f.FileName = file.Name;
			// The file is opened for reading here, and the stream is kept on the item for the
			// later upload.
			f.FileStream = file.OpenRead();

			LocalFiles.Add(f);
		}

		private void buttonUpload_Click(object sender, RoutedEventArgs e)
		{
			this.buttonUpload.IsEnabled = false;
			UploadFiles();
		}

		/// <summary>
		/// Upload the files in the collection.
		/// </summary>
		private void UploadFiles()
		{
			foreach (var file in LocalFiles)
			{
				// Only Pending files are started, so files already uploading or finished are left
				// alone on a repeat click.
				if (file.State == mpost.SilverlightMultiFileUpload.Utils.Constants.Enums.FileStates.Pending)
				{
					LocalFiles.IsUploading = true;

					var f = file as ResourceUserFile;

					f.UploadResrouce(this.blobId, this.Type, this.Dispatcher);
				}
			}

			// After each pending file has been given its blob id and type, the collection's own
			// upload run is started.
			LocalFiles.UploadFiles();
		}

		private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			Image image = sender as Image;

			ResourceUserFile f = image.DataContext as ResourceUserFile;
			// The clicked image's DataContext identifies its file, which is marked Deleted before
			// it is removed from the queue.
			f.State = Enums.FileStates.Deleted;
			LocalFiles.Remove(f);
		}

		private void listBoxFiles_Drop(object sender, DragEventArgs e)
		{
			if (e.Data == null) 
				return;

			var dataobj = e.Data;

			var files = dataobj.GetData(DataFormats.FileDrop) as FileInfo[];
			//複数選択許可されているならすべてのファイル
			if (IsAllowMultipleSelect)
			{
				ValidateFiles(files);
			}
			//複数選択されていない場合でもドラッグアンドドロップの場合複数入る
			else
			{
				// Exactly one file is required here; two or more only show the caution, and
				// nothing is queued.
				if (files.Count() == 1)
				{
					ValidateFiles(files);
				}
				else
				{
					NotifyChildWindow.ShowDialog("置換はひとつのファイルしか選択できません。",
						NotifyChildWindowButton.OK,
						NotifyChildWindowType.Caution,
						null
					);
				}
			}
		}
	}
}
