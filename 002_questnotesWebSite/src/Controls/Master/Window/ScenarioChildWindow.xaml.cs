/*
 * Edits one scenario, also called a board, in a floating dialog: it loads the scenario through the
 * service, fills the form, and on OK writes the form back and sends an update. Refresh queues
 * GetScenarioAsync, and the result is applied by SetServiceData. SetServiceData reads both the
 * returned Scenario and the shared UserDataManager.ScenarioData, sets Scenario and RewardList, and
 * remembers the release state. The OK, reward, requirement and image handlers all use Scenario or
 * RewardList, so they depend on SetServiceData having run first. Side dialogs handle the thumbnail
 * upload, the requirement event, rewards and reviews, and the scenario data can be exported as a
 * .qns file or packaged as a .qnp file.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using QuestNotesCommon.Model;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Window;
using System.IO;
using questnotesWebSite.Interface;
using System.Windows.Media.Imaging;

namespace questnotesWebSite.Controls.Master.Window
{
    /// <summary>
    /// シナリオ編集ウィンドウです
    /// </summary>
    public partial class ScenarioChildWindow : FloatableWindow, IServiceAsync<Scenario>
    {
        /// <summary>
        /// 現在のシナリオ情報
        /// </summary>
        public Scenario Scenario { get; set; }

        /// <summary>
        /// 現在の報酬リスト
        /// </summary>
        public ObservableCollection<RewardData> RewardList { get; set; }

        /// <summary>
        /// Release state as it was when SetServiceData last ran; OKButton_Click compares
        /// Scenario.IsReleased against it and shows a notice only when the state changed.
        /// </summary>
        private bool currentPublicState = false;

        /// <summary>
        /// ウィンドウの作成
        /// </summary>
        public ScenarioChildWindow()
        {
            InitializeComponent();
            Name = "ScenarioChildWindow";
            // Links the copy control to the ID text block, which SetServiceData later fills with
            // Scenario.Id.
            textCopyControl1.TextBlock = textBlockId;
            // Creates an initial upload window so that the first Button_Click can read its
            // DialogOpenFile and Url before creating a fresh one.
            UploadFileWindow = new UploadFileChildWindow();
        }

        /// <summary>
        /// リフレッシュ
        /// </summary>
        public override void Refresh()
        {
            // The load runs on a worker. This window, which implements IServiceAsync<Scenario>, is
            // passed as the receiver of the loaded scenario.
            AsyncUtility.InvokeByWorker(() =>
                                            {
                                                UserDataManager.QuestNotesClient.GetScenarioAsync(UserDataManager.ScenarioData.Id, this);
                                            }, false);
        }

        /// <summary>
        /// OK ボタンクリック
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Reward money, reward list, open flag and entry board go into the shared
            // ScenarioData, while the name, text and flags go into Scenario, which is the object
            // sent to the service.
            UserDataManager.ScenarioData.RewardMoney = (int)numericUpDownMoney.Value;
            UserDataManager.ScenarioData.RewardList = RewardList;
            UserDataManager.ScenarioData.IsOpen = checkBoxIsOpen.IsChecked == true;
            UserDataManager.ScenarioData.EntryBoardId = resourceSelectorControl1.GetActualText();
            // The casts treat a null check state as an error, so the checkboxes are expected to
            // hold true or false.
            Scenario.NoReplay = (bool)checkBoxNoPlay.IsChecked;
            Scenario.IsReleased = (bool)checkBoxIsReleased.IsChecked;
            Scenario.Name = textBoxName.Text;
            Scenario.Description = textBoxDescription.Text;
            Scenario.Target = textBoxTarget.Text;
            // CharacterScenario and ScenarioTag are cleared on the object before it is sent, so
            // the update request carries neither of them.
            Scenario.CharacterScenario = null;
            Scenario.ScenarioTag = null;
            // The update is queued on a worker and not awaited, so the dialog result is set and
            // the window can close before the service has answered.
            AsyncUtility.InvokeByWorker(() =>
                                            {
                                                UserDataManager.QuestNotesClient.UpdateScenarioAsync(UserDataManager.UserToken, Scenario);
                                            }, false);
            DialogResult = true;

            // Example: if the scenario was loaded unreleased and the user ticks the release box,
            // the states differ and the "published" notice is shown. If the box is left unchanged,
            // no notice appears.
            if (currentPublicState != Scenario.IsReleased)
            {
                string name = "シナリオ";

                // In read-only mode the notice names the item an open board instead of a scenario.
                if (MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
                    name = "オープンボード";

                if (Scenario.IsReleased)
                    NotifyChildWindow.ShowDialog(string.Format("{0}を公開しました。", name), Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Info);
                else
                    NotifyChildWindow.ShowDialog(string.Format("{0}を非公開にしました。", name), Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Info);
            }

        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// ファイルアップロード管理クラス
        /// </summary>
        public UploadFileChildWindow UploadFileWindow { get; set; }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The chosen file dialog and URL are carried over from the previous upload window, so
            // reopening the upload shows the last selection.
            var dialog = UploadFileWindow.uploadControlThumb.DialogOpenFile;
            var text = UploadFileWindow.uploadControlThumb.Url;
            UploadFileWindow = new UploadFileChildWindow();
            UploadFileWindow.uploadControlThumb.DialogOpenFile = dialog;
            UploadFileWindow.uploadControlThumb.Url = text;
            // A new window is created on every click, so the Closed handler is attached to each
            // new instance.
            UploadFileWindow.Closed += UploadFileWindow_Closed;
            WindowManager.ShowFloatbleWindow(UploadFileWindow, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
        }

        /// <summary>
        /// ファイルアップロードウィンドウを閉じる
        /// </summary>
        private void UploadFileWindow_Closed(object sender, EventArgs e)
        {
            // Local mode uploads the picked file. Otherwise the typed URL is used directly, and an
            // empty or whitespace-only URL leaves everything unchanged.
            if (UploadFileWindow.uploadControlThumb.IsLocalMode)
            {
                if (UploadFileWindow.uploadControlThumb.DialogResultFile == true)
                {
                    // The upload name is the using character's Id plus the picked file's
                    // extension. For example, Id "c01" and "face.png" give "c01.png".
                    string fileName = UserDataManager.UsingCharacter.Id + Path.GetExtension(UploadFileWindow.uploadControlThumb.DialogOpenFile.File.Name);

                    var bitmapImage = new BitmapImage();
                    // The file is opened twice: one stream feeds the preview bitmap and a second
                    // is handed to the upload.
                    bitmapImage.SetSource(UploadFileWindow.uploadControlThumb.DialogOpenFile.File.OpenRead());
                    image.Source = bitmapImage;

                    var url = UploadUtility.UploadFile(fileName, UploadFileWindow.uploadControlThumb.DialogOpenFile.File.OpenRead(), UploadType.ScenarioThumb, Scenario.Id);
                    // The returned URL is stored both in the cached character scenario and in
                    // Scenario, so the image is included when OK sends the update.
                    var data = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                    data.Scenario.Image = url;
                    Scenario.Image = url;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(UploadFileWindow.uploadControlThumb.Url))
                {
                    // A cache-busting URL is used for the preview only. If it cannot be parsed,
                    // the preview is skipped but the raw URL is still stored.
                    var uri = UriExtend.CreateOrDefault(UploadFileWindow.uploadControlThumb.Url.GetNoCacheUrl());
                    if (uri != null)
                    {
                        var bitmapImage = new BitmapImage(uri);
                        image.Source = bitmapImage;
                    }
                    var data = UserDataManager.GetCharacterScenario(UserDataManager.ScenarioData.Id);
                    data.Scenario.Image = UploadFileWindow.uploadControlThumb.Url;
                    Scenario.Image = UploadFileWindow.uploadControlThumb.Url;
                }
            }
        }

        /// <summary>
        /// ボード詳細を見る
        /// </summary>
        private void buttonMore_Click(object sender, RoutedEventArgs e)
        {
            // Opens the review list for the current scenario; it needs SetServiceData to have set
            // Scenario.
            WindowManager.ShowFloatbleWindow(new ReviewListChildWindow() { Scenario = Scenario }, WindowPositionHorizontal.Center, WindowPositionVertical.Center);
        }

        /// <summary>
        /// 値をセットする
        /// </summary>
        /// <param name="data">値</param>
        public void SetServiceData(Scenario data)
        {
            // 派生元ボードを表示
            if (!string.IsNullOrEmpty(data.BaseScenarioId))
            {
                // When a base scenario ID is present, a second fetch is queued, and its callback
                // runs setBasicData again with the fetched scenario once it arrives.
                AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient.GetScenarioAsync(UserDataManager.ScenarioData.Id, new Action<Scenario>((scenario) =>
                                                                                       {
                                                                                           setBasicData(scenario);
                                                                                       }));
                }, false);
            }
            numericUpDownMoney.Value = UserDataManager.ScenarioData.RewardMoney;
            // The shared reward list is copied into an observable collection bound to the list
            // box, so adding or removing rewards updates the display. OKButton_Click writes this
            // collection back.
            RewardList = UserDataManager.ScenarioData.RewardList.ToObservableCollection();
            doubleClickListBoxReward.ItemsSource = RewardList;
            checkBoxIsOpen.IsChecked = UserDataManager.ScenarioData.IsOpen;
            currentPublicState = data.IsReleased;

            checkBoxNoPlay.IsChecked = data.NoReplay;
            // Scenario must be assigned before setBasicData, which reads Scenario.Image.
            Scenario = data;
            if (!string.IsNullOrEmpty(UserDataManager.ScenarioData.Version))
            {
                textBlockVersion.Text = UserDataManager.ScenarioData.Version;
            }

            setBasicData(data);

            if (Scenario.RequirementEvent != null)
            {
                textBlockRequirement.Text = "あり";
            }
            else
            {
                textBlockRequirement.Text = "なし";
            }

            textBlockId.Text = Scenario.Id;
            checkBoxIsReleased.IsChecked = Scenario.IsReleased;
            // The average is TotalRate divided by RateCount, scaled down by 10. For example, 840
            // over 20 gives 42, shown as 4.2. With no ratings, the rating control keeps its
            // previous value.
            if (Scenario.RateCount != 0)
                rating1.Value = (Scenario.TotalRate / (double)Scenario.RateCount) / 10;

            textBlockUserCount.Text = Scenario.PlayCount.ToString();
            textBlockReviewCount.Text = Scenario.RateCount.ToString();
            tagControl1.Scenario = Scenario;
            tagControl1.SetData();

            var userData = UserDataManager.ScenarioData;
            if (!string.IsNullOrEmpty(userData.EntryBoardId))
                resourceSelectorControl1.Text = userData.EntryBoardId;

            // Read-only mode disables every editing control and hides the detail tab, and the else
            // branch re-enables them, because the same window instance can be refilled in either
            // mode.
            if (MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario)
            {
                textBoxDescription.IsEnabled = false;
                textBoxName.IsEnabled = false;
                textBoxTarget.IsEnabled = false;
                buttonImage.IsEnabled = false;
                resourceSelectorControl1.IsEnabled = false;
                checkBoxIsOpen.IsEnabled = false;
                checkBoxNoPlay.IsEnabled = false;
                checkBoxIsReleased.IsEnabled = false;
                tabItemDetail.Visibility = System.Windows.Visibility.Collapsed;
                splitButtonExport.IsEnabled = false;
            }
            else
            {
                splitButtonExport.IsEnabled = true;
                checkBoxIsOpen.IsEnabled = true;
                checkBoxNoPlay.IsEnabled = true;
                checkBoxIsReleased.IsEnabled = true;
                textBoxDescription.IsEnabled = true;
                textBoxName.IsEnabled = true;
                textBoxTarget.IsEnabled = true;
                buttonImage.IsEnabled = true;
                resourceSelectorControl1.IsEnabled = true;
                tabItemDetail.Visibility = System.Windows.Visibility.Visible;
            }

            OKButton.IsEnabled = !MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario;

            // This check runs after the read-only settings and overrides them: when the signed-in
            // user is the scenario's master, releasing and saving stay possible even in read-only
            // mode.
            if(data.MasterId == UserDataManager.UserId)
            {
                checkBoxIsReleased.IsEnabled = true;
                OKButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// ボードの基本情報をセット
        /// </summary>
        private void setBasicData(Scenario data)
        {
            // The fields are cleared first so that empty values in the new data do not leave text
            // from a previously shown scenario.
            textBoxName.Text = "";
            textBoxDescription.Text = "";
            textBoxTarget.Text = "";
            if (!string.IsNullOrEmpty(data.Name))
                textBoxName.Text = data.Name;
            if (!string.IsNullOrEmpty(data.Description))
                textBoxDescription.Text = data.Description;
            if (!string.IsNullOrEmpty(data.Target))
                textBoxTarget.Text = data.Target;

            // With no image set, a bundled placeholder picture from the site's resources is shown
            // instead.
            if (!string.IsNullOrEmpty(Scenario.Image))
            {
                var uri = UriExtend.CreateOrDefault(Scenario.Image.GetNoCacheUrl());
                if (uri != null)
                    image.Source = new BitmapImage(uri);
                Scenario.Image = data.Image;
            }
            else
                image.Source = new BitmapImage(new Uri("/questnotesWebSite;component/Image/buttonBaseHori.png", UriKind.Relative));
        }

        /// <summary>
        /// ボードのエクスポート
        /// </summary>
        public bool ExportScenario()
        {
            // The shared ScenarioData, not Scenario, is serialized, so unsaved edits in the form
            // are not part of the export. A null result, or cancelling the save dialog, returns
            // false.
            var text = QuestNotesCommon.Utility.SerializeUtility.Serialize(UserDataManager.ScenarioData);
            if (text != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "QNScenario (*.qns)|*.qns";

                if (dialog.ShowDialog() == true)
                {
                    using (var stream = (FileStream)dialog.OpenFile())
                    {
                        // The text is written as UTF-8 bytes into the chosen file.
                        UTF8Encoding encoding = new UTF8Encoding();
                        byte[] encodedText = encoding.GetBytes(text);
                        stream.Write(encodedText, 0, encodedText.Length);
                        stream.Close();
                    }

                    // Success is reported in the chat window as a system message.
                    MainPage.GetMainViewControl().ChatChildWindow.AddContent(null, "エクスポートしました。", Enums.SystemColors.System, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// テキストボックスカーソル
        /// </summary>
        private void textBox_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var fe = sender as FrameworkElement;
            // Every element wired to this handler needs a Tag, whose text becomes the help line.
            MainViewControl.SetHelpText(fe.Tag.ToString());
        }

        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        private void buttonClearRequirement_Click(object sender, RoutedEventArgs e)
        {
            textBlockRequirement.Text = "なし";
            // Clearing only changes the in-memory Scenario; it reaches the server when OK sends
            // the update.
            Scenario.RequirementEvent = null;
        }

        /// <summary>
        /// ボードの要求事項ボタンクリック
        /// </summary>
        private void buttonRequirement_Click(object sender, RoutedEventArgs e)
        {
            var window = new EventEditChildWindow();
            window.Closed += new EventHandler(windowEvent_Closed);
            if (Scenario.RequirementEvent != null)
            {
                window.EventData = Scenario.RequirementEvent;
            }
            else
            {
                // With no existing requirement, the editor starts with one command that
                // substitutes the value "1" into VariableUtility.Return.
                window.EventData = new questnotesWebSite.Data.EventData();
                var command = new Command.VariableCommand();
                command.VariableId = VariableUtility.Return;
                command.Value = "1";
                command.OperationType = Command.VariableCommandBase.VariableOperationType.Substitute;
                window.EventData.CommandList.Add(command);
            }
            // The editor edits the existing event object directly when there is one, but
            // windowEvent_Closed assigns it back only on a true dialog result.
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, this);
        }

        private void windowEvent_Closed(object sender, EventArgs e)
        {
            var window = sender as EventEditChildWindow;
            // A false or null dialog result leaves the requirement and its label unchanged.
            if (window.DialogResult == true)
            {
                Scenario.RequirementEvent = window.EventData;
                textBlockRequirement.Text = "あり";
            }
        }

        private void buttonAddReward_Click(object sender, RoutedEventArgs e)
        {
            var window = new RewardWindow();
            // The closure reads window.DialogResult, so a reward is added only when the dialog
            // ends with true.
            window.Closed += (s, e2) =>
            {
                if (window.DialogResult == true)
                {
                    RewardList.Add(window.Reward);
                }
            };
            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.Center, this);
        }

        private void buttonDeleteReward_Click(object sender, RoutedEventArgs e)
        {
            var data = doubleClickListBoxReward.SelectedItem as RewardData;
            if (data != null)
            {
                // Removing a reward changes only RewardList; the shared data is updated when OK is
                // pressed.
                RewardList.Remove(data);
            }
        }

        private void doubleClickListBoxReward_DoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var data = doubleClickListBoxReward.SelectedItem as RewardData;
            if (data != null)
            {
                // The selected reward object itself is passed to the editor, and no Closed handler
                // is attached, so nothing is added to or removed from the list here.
                WindowManager.ShowFloatbleWindow(new RewardWindow() { Reward = data }, WindowPositionHorizontal.Center, WindowPositionVertical.Center, this);
            }
        }

        private void menuPackage_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new SaveFileDialog();
            dialog.Filter = "QNPackage (*.qnp)|*.qnp";
            if (dialog.ShowDialog() == true)
            {
                var packager = new ScenarioPackager();
                // Packaging writes the shared ScenarioData into the chosen stream. The call is not
                // awaited, and no completion message is shown here.
                packager.PackageAsync(dialog.OpenFile(), UserDataManager.ScenarioData);
            }
        }

        private void splitButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // The Boolean result of the export is not used by this handler.
            ExportScenario();
        }
    }
}
