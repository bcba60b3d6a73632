/*
 * Shows and edits the character in use (UserDataManager.UsingCharacter) in a floatable window.
 * Refresh copies that character's face image, texts, sex, characteristic values and AI lists into
 * the controls and makes it the DataContext. On Loaded, the class panel is rebuilt with one
 * ClassStatusControl per character class before Refresh runs, so the level-up checks can see those
 * controls. CheckCanUpStatus and CheckCanUpClass show a raise button only when CP covers the cost
 * and the character has no current scenario id. Status raises change CP locally and send a
 * StatusMessage, while image and text edits are written into CharacterBase and pushed through
 * CharacterUpdateAsync.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.IO;
using System.ComponentModel;
using questnotesWebSite.ServiceReference1;
using System.ServiceModel;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Window
{
    public partial class CharacterChildWindow : System.Windows.Controls.FloatableWindow
    {
        /// <summary>
        /// Registers a dependency property named Value, of type Int32 and owned by this window,
        /// with no property metadata.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(Int32), typeof(CharacterChildWindow), null);

        /// <summary>
        /// Typed view of the DataContext; the as-cast yields null when the DataContext is not a
        /// Character, and both affordability checks read CP through this property.
        /// </summary>
        public questnotesWebSite.ServiceReference1.Character Character
        {
            get
            {
                return this.DataContext as questnotesWebSite.ServiceReference1.Character;
            }
            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Does nothing while UsingCharacter is null.
        /// </summary>
        public override void Refresh()
        {
            if (UserDataManager.UsingCharacter != null)
            {
                var character = UserDataManager.UsingCharacter;
                if (!string.IsNullOrEmpty(character.CharacterBase.FaceImage))
                {
                    // The stored face image value goes through GetNoCacheUrl before it is loaded;
                    // an empty value keeps whatever image is already shown.
                    this.imageCharacter.Source = new BitmapImage(new Uri(WebClientExtend.GetNoCacheUrl(character.CharacterBase.FaceImage)));
                }

                // An empty message leaves the textbox as it was, while the description below is
                // always overwritten.
                if (!string.IsNullOrEmpty(character.CharacterBase.Message))
                {
                    this.textboxMessage.Text = character.CharacterBase.Message;
                }
                this.textboxDescription.Text = character.CharacterBase.Description;

                // Only the label for the other sex is collapsed, and nothing here makes a label
                // visible again.
                if (character.CharacterBase.Sex == false)
                {
                    this.textBlockMen.Visibility = Visibility.Collapsed;
                }
                else if (character.CharacterBase.Sex == true)
                {
                    this.textBlockWomen.Visibility = Visibility.Collapsed;
                }

                ///性格
                this.creatingCharacteristicControlCourtesy.Value = character.PlayerCharacter.Courtesy;
                this.creatingCharacteristicControlDevotedly.Value = character.PlayerCharacter.Devotedly;
                this.creatingCharacteristicControlMovement.Value = character.PlayerCharacter.Movement;
                this.creatingCharacteristicControlPersonality.Value = character.PlayerCharacter.Personality;
                this.creatingCharacteristicControlSensibility.Value = character.PlayerCharacter.Sensibility;
                this.creatingCharacteristicControlSeriously.Value = character.PlayerCharacter.Seriously;

                //AI
                this.characterAIItemControl1.aIItemManagerControl1.AIItems = character.CharacterBase.AIItems.Select(p => p).ToList();
                this.characterAIItemControl1.aIItemManagerControlReaction.AIItems = character.CharacterBase.AIItemsReaction.Select(p => p).ToList();


                // Set before the checks, because they read CP through the Character property,
                // which reads the DataContext.
                this.DataContext = UserDataManager.UsingCharacter;
                this.CheckCanUpStatus();
                this.CheckCanUpClass();
            }
        }

        /// <summary>
        /// Public wrapper over both private checks, so callers can re-evaluate the raise buttons
        /// without a full Refresh.
        /// </summary>
        public void CheckUsingCP()
        {
            this.CheckCanUpStatus();
            this.CheckCanUpClass();
        }

        public CharacterChildWindow()
        {
            InitializeComponent();
            this.Name = "CharacterChildWindow";
            this.Loaded += new RoutedEventHandler(CharacterChildWindow_Loaded);

            //最小化ボタンを表示する
            this.HasMinimazeButton = true;
            this.Visibility = Visibility.Collapsed;

            // This runs before Loaded has built the class controls, so its class check only sees
            // what the panel holds at this point.
            this.Refresh();
        }

        private Visibility visibleCharacteristicStatus;
        public Visibility VisibleChangeStatus
        {
            get { return visibleCharacteristicStatus; }
            set { visibleCharacteristicStatus = value; }
        }

        /// <summary>
        /// For Visible, the checks run again and collapse any button that CP cannot pay for or
        /// whose character is in a scenario, so Visible means "show where allowed"; other values
        /// hide all buttons without checking.
        /// </summary>
        public void ChangeVisiblityChangeStatus(Visibility visiblity)
        {
            VisibleChangeStatus = visiblity;
            //クラス
            foreach (Controls.ClassStatusControl classStatus in this.stackPanelClass.Children)
            {
                classStatus.VisiblityLevelUp = visiblity;
            }
            //ステータス
            foreach (Controls.CreatingStatusEditControl creatingStatus in this.stackPanelStatus.Children)
            {
                creatingStatus.VisibleUp = visiblity;
            }

            //表示された時に転職が出来るか確認
            if (visiblity == Visibility.Visible)
            {
                this.CheckCanUpStatus();
                this.CheckCanUpClass();
            }
        }

        private void CheckCanUpStatus()
        {
            foreach (Controls.CreatingStatusEditControl creatingStatus in this.stackPanelStatus.Children)
            {
                // The cost is taken as -1 * NextValue, matching creatingStatusEditControl_Up,
                // which adds NextValue to CP. With NextValue -3 and CP 5, 5 >= 3 shows the button,
                // and a raise leaves CP at 2. Any non-empty CurrentScenarioId hides every button.
                if (this.Character.PlayerCharacter.CP >= -1 * creatingStatus.NextValue //上昇に必要なポイントがあるか?
                    && string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId)) //現在キャラがシナリオに未参加か
                {
                    creatingStatus.VisibleUp = Visibility.Visible;
                }
                else
                {
                    creatingStatus.VisibleUp = Visibility.Collapsed;
                }
            }
        }

        private void CheckCanUpClass()
        {
            foreach (Controls.ClassStatusControl classStatus in this.stackPanelClass.Children)
            {
                // A class at level 5 or below can rise if CP is at least the next level: level 3
                // needs CP 4, level 5 needs 6, and level 6 or above is always hidden. Nothing is
                // deducted here.
                if (classStatus.CharacterClass.Level <= 5
                    && this.Character.PlayerCharacter.CP >= classStatus.CharacterClass.Level + 1 //次のレベル分ポイントがあるか?
                    && string.IsNullOrEmpty(UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId)) //現在キャラがシナリオに未参加か
                {
                    classStatus.VisiblityLevelUp = Visibility.Visible;
                }
                else
                {
                    classStatus.VisiblityLevelUp = Visibility.Collapsed;
                }
            }
        }

        void CharacterChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Clearing first keeps a repeated Loaded from stacking duplicate class controls.
            // UsingCharacter is read here without the null check that Refresh has.
            this.stackPanelClass.Children.Clear();
            //クラス表示
            foreach (var classItem in UserDataManager.UsingCharacter.CharacterBase.CharacterClass)
            {
                var control = new Controls.ClassStatusControl();
                control.CharacterClass = classItem;
                this.stackPanelClass.Children.Add(control);
            }

            // Runs after the panel is filled, so CheckCanUpClass sees the new controls.
            this.Refresh();
        }

        // Executes when the user clicks the OK button.
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        // Executes when the user clicks the Cancel button.
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }



        private void creatingStatusEditControl_Up(object sender, EventArgs e)
        {
            var control = sender as Controls.CreatingStatusEditControl;

            // CP changes locally before the server is told, so the next check sees the new total.
            // The message carries only the status type and the character id.
            this.Character.PlayerCharacter.CP += control.NextValue;
            QuestNotesCommon.Message.StatusMessage message = new QuestNotesCommon.Message.StatusMessage();
            message.Status = control.StatusType;
            message.TargetCharacterId = UserDataManager.UsingCharacter.Id;
            UserDataManager.QuestNotesClient.SendMessage(message, true);
        }



        public UploadImageChildWindow UploadImageWindow { get; set; }
        private void buttonUpload_Click(object sender, RoutedEventArgs e)
        {
            this.UploadImageWindow = new UploadImageChildWindow();
            // Each click creates a new upload window, and its Closed handler does all the upload
            // work.
            this.UploadImageWindow.Closed += UploadImageWindow_Closed;
            this.UploadImageWindow.Show();
        }

        void UploadImageWindow_Closed(object sender, EventArgs e)
        {
            var uploadImageWindow = sender as UploadImageChildWindow;

            // Only an affirmed dialog applies changes; otherwise nothing is stored or sent.
            if (uploadImageWindow.DialogResult == true)
            {
                ///////アップロードと読み込みの実行
                BitmapImage image;
                string fileName;
                string guid = null; //保存時にユニークになるファイル名
                string[] data;
                Uri uri;

                //絵師
                UserDataManager.UsingCharacter.CharacterBase.Illustrator = uploadImageWindow.IllustratorName;

                //画像
                if (uploadImageWindow.uploadControlThumb.IsLocalMode)
                {
                    // The local file is opened twice: one stream feeds the preview bitmap, and a
                    // second goes to UploadFile. The value UploadFile returns, not the local file
                    // name, becomes FaceImage.
                    if (uploadImageWindow.uploadControlThumb.DialogResultFile == true)
                    {
                        //バイトリストに移行
                        image = new BitmapImage();
                        image.SetSource(uploadImageWindow.uploadControlThumb.DialogOpenFile.File.OpenRead());
                        this.imageCharacter.Source = image;

                        //アップロード
                        fileName = uploadImageWindow.uploadControlThumb.DialogOpenFile.File.Name;
                        guid = Utility.UploadUtility.UploadFile(fileName, uploadImageWindow.uploadControlThumb.DialogOpenFile.File.OpenRead(),
                            Utility.UploadType.CharacterThumb, UserDataManager.UsingCharacter.Id);
                        //プロファイルにセット
                        UserDataManager.UsingCharacter.CharacterBase.FaceImage = guid;
                    }
                }
                else
                {
                    // In URL mode the URL itself is previewed and stored; a blank URL keeps the
                    // previous FaceImage.
                    if (!string.IsNullOrWhiteSpace(uploadImageWindow.uploadControlThumb.Url))
                    {
                        uri = new Uri(uploadImageWindow.uploadControlThumb.Url);
                        image = new BitmapImage(uri);
                        this.imageCharacter.Source = image;

                        //プロファイルにセット
                        UserDataManager.UsingCharacter.CharacterBase.FaceImage = uploadImageWindow.uploadControlThumb.Url;
                    }
                }

                //2枚目の画像
                if (uploadImageWindow.uploadControlImage.IsLocalMode)
                {
                    // The second image is uploaded the same way under UploadType.Character but is
                    // not previewed here.
                    if (uploadImageWindow.uploadControlImage.DialogResultFile == true)
                    {
                        //アップロード
                        fileName = uploadImageWindow.uploadControlImage.DialogOpenFile.File.Name;
                        guid = Utility.UploadUtility.UploadFile(fileName, uploadImageWindow.uploadControlImage.DialogOpenFile.File.OpenRead(),
                            Utility.UploadType.Character, UserDataManager.UsingCharacter.Id);
                        //プロファイルにセット
                        UserDataManager.UsingCharacter.CharacterBase.Image = guid;
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(uploadImageWindow.uploadControlImage.Url))
                    {
                        UserDataManager.UsingCharacter.CharacterBase.Image = uploadImageWindow.uploadControlImage.Url;
                    }
                }

                //画像情報の登録
                data = new string[3];
                data[0] = UserDataManager.UsingCharacter.CharacterBase.FaceImage;
                data[1] = UserDataManager.UsingCharacter.CharacterBase.Image;
                data[2] = UserDataManager.UsingCharacter.CharacterBase.Illustrator;
                Utility.AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterUpdateAsync(UserDataManager.UserToken, ProfileType.Images, data.ToObservableCollection(), "画像を更新しました。"), false);
            }

        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //装備が選択された状態で、キャラクター装備のチュートリアルが一度も表示されていなかったら表示
            if (this.tabControl1 != null)
            {
                if (this.tabControl1.SelectedItem == this.tabItemEquip)
                {
                    Utility.TutorialUtility.ShowTutorial("CharacterEquip");
                }
            }
        }

        private void buttonUpdate_Click(object sender, RoutedEventArgs e)
        {
            // The textboxes are copied into the shared CharacterBase first, so the local model
            // holds the edit whatever the server update does.
            UserDataManager.UsingCharacter.CharacterBase.Message = this.textboxMessage.Text;
            UserDataManager.UsingCharacter.CharacterBase.Description = this.textboxDescription.Text;

            // Description goes at index 0 and message at index 1, the reverse of the assignment
            // order above; this order is what is sent under ProfileType.Descriptions.
            string[] data = new string[2];
            data[0] = UserDataManager.UsingCharacter.CharacterBase.Description;
            data[1] = UserDataManager.UsingCharacter.CharacterBase.Message;
            Utility.AsyncUtility.InvokeByWorker(() => UserDataManager.QuestNotesClient.CharacterUpdateAsync(UserDataManager.UserToken, ProfileType.Descriptions, data.ToObservableCollection(), "説明文を更新しました。"), false);
        }

    }

}
