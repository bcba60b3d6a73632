/*
 * Drives a multi-tab child window that builds a new character: the user spends a character-point
 * pool on stat controls and a skill-point pool on base skills loaded from the service, can pick
 * face and body images, and then registers the character. The CharacterPoint and SkillPoint
 * setters are the only place the pools change; each assignment refreshes its label and re-runs a
 * check that enables or disables every control that spends from that pool. The constructor starts
 * an async skill fetch. On the last tab, OK validates the name, may offer to convert leftover
 * skill points, and then asks the server whether the name exists. Only when that lookup returns
 * null does the handler build the base and player objects, upload images, serialize them and call
 * RegisterCharacterAsync. Closing the window closes the client connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Collections;
using QuestNotesCommon.Utility;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using System.Windows.Media.Imaging;
using System.IO;
using questnotesWebSite.Controls;
using questnotesWebSite.Window;
namespace questnotesWebSite
{
    public partial class CreateCharacterChildWindow : ChildWindowKeyboradControl
    {
        //サーバコンポーネントへの参照
        ServiceReference1.QuestNotesServiceClient client;

        /// <summary>
        /// Created once in the constructor and reused; its DialogResult and upload controls are
        /// read again when the character is built, so the last way this dialog was closed decides
        /// how images are handled.
        /// </summary>
        public UploadImageChildWindow UploadImageChildWindow { get; set; }
        /// <summary>
        /// Joined to the user Id with "@" to form the Id of the character, its base and its player,
        /// and the upload keys; for example, user "u1" with slot 2 gives "u1@2". It is not assigned
        /// in this class, so it stays 0 unless set from outside.
        /// </summary>
        public int characterSlot { get; set; }
        int characterPoint;

        /// <summary>
        /// キャラクターポイント
        /// </summary>
        public int CharacterPoint
        {
            get { return characterPoint; }
            // Every assignment, including the initial 20 from the constructor, updates the label
            // and runs checkCP, so the stat up-buttons and the convert-to-skill-point button
            // always match the current pool.
            set
            {
                characterPoint = value;
                this.textblockCP.Text = characterPoint.ToString();

                checkCP();

            }
        }

        int skillPoint;
        /// <summary>
        /// Skill-point pool; the setter refreshes the label and runs checkSkillPoint so the
        /// spending controls follow the new value.
        /// </summary>
        public int SkillPoint
        {
            get { return skillPoint; }
            set
            {
                skillPoint = value;
                this.textblockSkillPoint.Text = skillPoint.ToString();

                checkSkillPoint();
            }
        }

        /// <summary>
        /// スキルポイントのチェック
        /// </summary>
        void checkSkillPoint()
        {
            // Zero locks the pool: the convert-to-CP button and every listed skill's level-up are
            // disabled, so these paths cannot spend below zero. Any other value enables all of
            // them.
            if (this.SkillPoint == 0)
            {
                this.buttonConvertToCP.IsEnabled = false;

                foreach (SkillViewItem item in this.listBoxSkill.Items)
                {
                    item.SkillViewControl.IsEnableLevelUp = false;
                }
            }
            else
            {
                this.buttonConvertToCP.IsEnabled = true;
                foreach (SkillViewItem item in this.listBoxSkill.Items)
                {
                    item.SkillViewControl.IsEnableLevelUp = true;
                }
            }


        }

        public CreateCharacterChildWindow()
        {
            InitializeComponent();

            this.UploadImageChildWindow = new UploadImageChildWindow();
            // The starting pools are 20 character points and 1 skill point; they are set through
            // the properties so the check methods set the initial enabled states.
            CharacterPoint = 20;
            SkillPoint = 1;

            // Closing releases the service connection, as described on the handler below.
            this.Closed += new EventHandler(CreateCharacterChildWindow_Closed);
            //サーバにつなぐ処理 呼び出しに注意
            client = QuestNotesClientFactory.Create(false);
            // The completion handler is attached before the call starts, so the result is not
            // missed.
            this.client.GetSkillsCompleted += new EventHandler<questnotesWebSite.ServiceReference1.GetSkillsCompletedEventArgs>(client_GetSkillsCompleted);

            // Requests the base skill IDs supplied by BaseSkillUtility; the reply fills
            // listBoxSkill in client_GetSkillsCompleted.
            this.client.GetSkillsAsync(BaseSkillUtility.GetBaseSkillIdList().ToObservableCollection<string>());

            // Attached once here; createCharacter starts the lookup that raises this event.
            this.client.GetCharacterFromNameCompleted += new EventHandler<GetCharacterFromNameCompletedEventArgs>(client_GetCharacterFromNameCompleted);
            this.UploadImageChildWindow.Closed += new EventHandler(UploadImageChildWindow_Closed);
        }

        /// <summary>
        /// Replaced wholesale with the service result in client_GetSkillsCompleted; empty until
        /// then.
        /// </summary>
        List<Skill> baseSkillList = new List<ServiceReference1.Skill>();

        /// <summary>
        /// 子ウィンドウを閉じることにより、サーバとの接続を切断
        /// コネクションを持ったままだと サーバ側クラッシュの恐れ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateCharacterChildWindow_Closed(object sender, EventArgs e)
        {
            client.CloseConnection();
        }

        /// <summary>
        /// Updates only the preview image. A null or false dialog result leaves the current
        /// preview. Local mode reads the picked file's stream; otherwise a BitmapImage is built
        /// from the entered URL. Any exception, such as a malformed URL, is swallowed and the
        /// preview stays unchanged.
        /// </summary>
        private void UploadImageChildWindow_Closed(object sender, EventArgs e)
        {
            if (UploadImageChildWindow.DialogResult != null)
            {
                if ((bool)UploadImageChildWindow.DialogResult == false)
                {
                    return;
                }
                try
                {
                    BitmapImage image;
                    if (UploadImageChildWindow.uploadControlThumb.IsLocalMode)
                    {
                        image = new BitmapImage();
                        image.SetSource(UploadImageChildWindow.uploadControlThumb.DialogOpenFile.File.OpenRead());
                        this.imageCharacter.Source = image;
                    }
                    else
                    {
                        Uri uri = new Uri(UploadImageChildWindow.uploadControlThumb.Url);
                        image = new BitmapImage(uri);
                        this.imageCharacter.Source = image;
                    }

                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Second stage of creation. Both failure paths re-enable the window because
        /// createCharacter disabled it. A non-null result means the name is already taken. On the
        /// success path the window stays disabled, and OK and Cancel are disabled as well until
        /// registration completes.
        /// </summary>
        private void client_GetCharacterFromNameCompleted(object sender, GetCharacterFromNameCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.IsEnabled = true;
                NotifyChildWindow.ShowDialog("サーバとの通信に失敗しました。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Error);
                return;
            }
            //キャラクター名が登録されていたら
            if (e.Result != null)
            {
                this.IsEnabled = true;
                NotifyChildWindow notifyWindow = new NotifyChildWindow();
                notifyWindow.NotifyType = Enums.NotifyChildWindowType.Error;
                notifyWindow.MessageContent = "既に使用されているキャラクター名です。";
                notifyWindow.ShowDialog();
                return;
            }
            this.OKButton.IsEnabled = false;
            this.CancelButton.IsEnabled = false;

            ServiceReference1.PlayerCharacter player = new ServiceReference1.PlayerCharacter();
            ServiceReference1.CharacterBase chara = new ServiceReference1.CharacterBase();
            Character c = new Character();
            player.Character = c;
            c.CharacterBase = chara;
            // Every new player gets the same fixed home point.
            player.HomePoint = "http://service.example/clientBin/lean.qns";

            // True means the user confirmed the image dialog. Null (never closed) or false falls
            // through to the default face image.
            if (this.UploadImageChildWindow.DialogResult == true)
            {
                //フェイス画像が存在するなら
                chara.Illustrator = UploadImageChildWindow.IllustratorName;

                if (this.UploadImageChildWindow.uploadControlThumb.IsLocalMode)
                {
                    if (this.UploadImageChildWindow.uploadControlThumb.DialogResultFile == true)
                    {
                        string uniqueString;
                        string resultUri;

                        // The face key adds "face" to the slot Id so it differs from the body
                        // image key; for example, "u1@2face" versus "u1@2". The string returned by
                        // UploadFile is stored as FaceImage.
                        uniqueString = Manager.UserDataManager.User.Id + "@" + this.characterSlot + "face";

                        resultUri = UploadUtility.UploadFile(uniqueString, this.UploadImageChildWindow.uploadControlThumb.DialogOpenFile.File.OpenRead(),
                            UploadType.CharacterThumb, Manager.UserDataManager.User.Id + "@" + this.characterSlot, null);

                        chara.FaceImage = resultUri;
                    }
                }
                else
                {
                    // In URL mode the address is stored as is, and only when it is not blank;
                    // otherwise FaceImage stays unset.
                    if (!String.IsNullOrWhiteSpace(UploadImageChildWindow.uploadControlThumb.Url))
                    {

                        chara.FaceImage = UploadImageChildWindow.uploadControlThumb.Url;
                    }
                }
                // The body image follows the same local-versus-URL rules as the face, but uses
                // UploadType.Character and the plain slot Id as its key.
                if (this.UploadImageChildWindow.uploadControlImage.IsLocalMode)
                {
                    if (this.UploadImageChildWindow.uploadControlImage.DialogResultFile == true)
                    {
                        string uniqueString;
                        string resultUri;
                        uniqueString = Manager.UserDataManager.User.Id + "@" + this.characterSlot;
                        resultUri = UploadUtility.UploadFile(uniqueString, this.UploadImageChildWindow.uploadControlImage.DialogOpenFile.File.OpenRead(),
                            UploadType.Character, Manager.UserDataManager.User.Id + "@" + this.characterSlot, null);
                        chara.Image = resultUri;
                    }
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(UploadImageChildWindow.uploadControlImage.Url))
                    {
                        chara.Image = UploadImageChildWindow.uploadControlImage.Url;

                    }
                }
            }
            else
            {
                //設定がないならデフォルトのプロフィール画像
                chara.FaceImage = "http://service.example/image/qn_normal.png";
            }


            // Stats come from the status edit controls into CharacterBase, and the personality
            // traits go to PlayerCharacter. Level 1 and Money 200 are fixed. CP already includes
            // any conversion done in notifyWindow_Closed.
            chara.Age = (int)this.numericUpDownAge.Value;

            chara.Agility = this.creatingStatusEditControlAgility.Value;
            chara.Constitution = this.creatingStatusEditControlConstitution.Value;
            chara.Description = this.texboxDescription.Text;
            player.Devotedly = (int)this.creatingCharacteristicControlDevotedly.Value;
            chara.Dexterity = this.creatingStatusEditControlDexterity.Value;
            chara.Intelligence = this.creatingStatusEditControlIntelligence.Value;
            chara.Level = 1;
            player.Money = 200;
            player.Courtesy = (int)this.creatingCharacteristicControlCourtesy.Value;
            player.Sensibility = (int)this.creatingCharacteristicControlSensibility.Value;
            player.Movement = (int)this.creatingCharacteristicControlMovement.Value;
            chara.Name = this.textboxName.Text;
            player.CP = CharacterPoint;
            player.Personality = (int)this.creatingCharacteristicControlPersonality.Value;
            chara.Sense = this.creatingStatusEditControlSense.Value;

            player.Seriously = (int)this.creatingCharacteristicControlSeriously.Value;
            chara.Sex = (bool)this.radioButtonSex.IsChecked;
            chara.Strength = this.creatingStatusEditControlStrength.Value;

            chara.CharacterType = Enums.CharacterType.Human;

            //生成したキャラクターを表現する独自文字列
            c.Id = UserDataManager.User.Id + "@" + this.characterSlot;
            // This handler is added on every attempt. The error path in
            // client_RegisterCharacterCompleted removes it, so a retry does not register it twice.
            this.client.RegisterCharacterCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(client_RegisterCharacterCompleted);

            // The objects are linked into one graph, and then the back-references from player and
            // base to c are cleared, so the two objects serialized below do not contain the
            // Character that refers to them.
            c.CharacterBase = chara;
            c.PlayerCharacter = player;
            c.PlayerCharacter.Character = null;
            chara.Character = null;
            //キャラクター　プレイヤーキャラクターの独自文字列を
            chara.Id = UserDataManager.User.Id + "@" + this.characterSlot;
            player.Id = UserDataManager.User.Id + "@" + this.characterSlot;

            // Base and player are sent as separate serialized strings, together with the IDs of
            // skills that have a nonzero level and the user's credentials.
            string serializedChara = SerializeUtility.Serialize<ServiceReference1.CharacterBase>(chara);
            string serializedPlayer = SerializeUtility.Serialize<ServiceReference1.PlayerCharacter>(player);
            this.client.RegisterCharacterAsync(serializedChara, serializedPlayer, getSkills().ToObservableCollection(), UserDataManager.User.Id, UserDataManager.Password);

        }

        /// <summary>
        /// スキルのWebServiceからの受信 表示に使用
        /// </summary>
        /// <param name="Results"></param>
        private void client_GetSkillsCompleted(Object sender, questnotesWebSite.ServiceReference1.GetSkillsCompletedEventArgs e)
        {
            // If the fetch fails, the skill list simply stays empty and no message is shown.
            if (e.Error != null)
            {
                return;
            }
            this.baseSkillList = e.Result.ToList<Skill>();

            foreach (Skill s in this.baseSkillList)
            {
                // Each skill is wrapped in a SkillViewItem, and its level-up click is routed to
                // SkillViewControl_ClicLevelUp.
                var viewItem = new SkillViewItem(s);
                viewItem.SkillViewControl.ClickLevelUp += new EventHandler(SkillViewControl_ClicLevelUp);
                this.listBoxSkill.Items.Add(viewItem);
            }


        }

        void SkillViewControl_ClicLevelUp(object sender, EventArgs e)
        {

            // The sender is the skill's control. It gains one level and the pool loses one point;
            // when the pool reaches zero, the setter disables all level-ups.
            var control = sender as SkillViewControl;
            control.Level += 1;
            this.SkillPoint -= 1;
        }

        /// <summary>
        /// On any tab but the last, OK just advances. On the last tab it validates the name, then
        /// either asks to convert leftover skill points or goes straight to createCharacter.
        /// </summary>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedIndex == this.tabControl.Items.Count - 1)
            {
                if (this.validateInput())
                {
                    if (this.SkillPoint != 0)
                    {
                        NotifyChildWindow confilmNotify = new NotifyChildWindow();
                        confilmNotify.ButtonType = Enums.NotifyChildWindowButton.OKCancel;
                        confilmNotify.NotifyType = Enums.NotifyChildWindowType.Caution;
                        confilmNotify.MessageContent = "スキルポイントが余っています。余ったスキルポイントをキャラクターポイントに変換してもよろしいですか？";
                        confilmNotify.Closed += new EventHandler(notifyWindow_Closed);
                        confilmNotify.ShowDialog();
                    }
                    else
                    {
                        createCharacter();
                    }

                }
            }
            else
            {
                this.tabControl.SelectedIndex++;
            }








        }

        /// <summary>
        /// キャラクター名が生成可能かどうかチェック
        /// </summary>
        /// <returns></returns>
        bool validateInput()
        {
            // Rejects an empty name, or one containing an ASCII space or a full-width space; other
            // whitespace such as tabs passes. The error window is shown only when a check fails.
            NotifyChildWindow notifyWindow = new NotifyChildWindow();
            notifyWindow.NotifyType = Enums.NotifyChildWindowType.Error;
            if (String.IsNullOrEmpty(this.textboxName.Text))
            {
                notifyWindow.MessageContent = "キャラクター名を入力してください。";
                notifyWindow.ShowDialog();
                return false;
            }
            else if (this.textboxName.Text.Contains(" ") || this.textboxName.Text.Contains("　"))
            {
                notifyWindow.MessageContent = "無効な文字がキャラクター名が含まれています。";
                notifyWindow.ShowDialog();
                return false;
            }

            return true;
        }





        /// <summary>
        /// Only a true result converts. Each leftover skill point adds 10 CP (2 points give +20),
        /// the pool is zeroed, and creation starts. Cancelling leaves both pools unchanged and
        /// keeps the user on the tab.
        /// </summary>
        private void notifyWindow_Closed(object sender, EventArgs e)
        {
            var control = sender as NotifyChildWindow;
            if (control.DialogResult.HasValue)
            {
                if ((bool)control.DialogResult)
                {
                    for (int i = 0; i < this.SkillPoint; i++)
                    {
                        CharacterPoint += 10;
                    }
                    this.SkillPoint = 0;
                    createCharacter();
                }
            }
        }

        /// <summary>
        /// Disables the whole window while the name check runs; registration continues in
        /// client_GetCharacterFromNameCompleted.
        /// </summary>
        void createCharacter()
        {
            //サーバに問い合わせする際にも値チェック
            this.IsEnabled = false;
            client.GetCharacterFromNameAsync(this.textboxName.Text);
        }



        /// <summary>
        /// On error it restores the controls disabled during creation. On success it shows the
        /// welcome message and closes the window with DialogResult true.
        /// </summary>
        private void client_RegisterCharacterCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.client.RegisterCharacterCompleted -= client_RegisterCharacterCompleted;
                this.IsEnabled = true;
                this.OKButton.IsEnabled = true;
                this.CancelButton.IsEnabled = true;
                NotifyChildWindow.ShowDialog("キャラクターの登録に失敗しました。", Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Error);
                return;
            }
            NotifyChildWindow notifyWindow = new NotifyChildWindow();
            notifyWindow.Title = "Welcome to QuestNotes";
            notifyWindow.NotifyType = Enums.NotifyChildWindowType.Info;
            notifyWindow.MessageContent = "新規キャラクターを登録しました。";
            notifyWindow.ShowDialog();
            this.DialogResult = true;
        }

        /// <summary>
        /// Returns the IDs of skills whose level is not zero, and only IDs; a skill at level 2
        /// appears once. The query is lazy and runs when ToObservableCollection enumerates it.
        /// </summary>
        private IEnumerable<string> getSkills()
        {
            var skills = from p in this.listBoxSkill.Items.Select(p => p as SkillViewItem)
                         where (p.SkillViewControl.Level != 0)
                         select p.SkillViewControl.Skill.Id;

            return skills;
        }

        /// <summary>
        /// On the first tab Cancel closes the window with a false result; on later tabs it steps
        /// back one tab.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.tabControl.SelectedIndex == 0)
            {
                this.DialogResult = false;
            }
            else
            {
                this.tabControl.SelectedIndex--;
            }

        }

        /// <summary>
        /// Buys one skill point for 10 CP; checkCP disables this button while CP is below 10.
        /// </summary>
        private void buttonConvertToSkillpoint_Click(object sender, RoutedEventArgs e)
        {
            this.CharacterPoint -= 10;
            this.SkillPoint += 1;
        }
        #region statusControl系統

        /// <summary>
        /// Adds the control's BeforeValue back to the pool when a stat is lowered.
        /// </summary>
        private void creatingStatusEditControl_Down(object sender, EventArgs e)
        {
            var creatingStatusEditControl = sender as CreatingStatusEditControl;
            this.CharacterPoint += creatingStatusEditControl.BeforeValue;

        }

        /// <summary>
        /// Adds NextValue when a stat is raised; checkCP treats this as a cost by comparing its
        /// absolute value with the pool.
        /// </summary>
        private void creatingStatusEditControl_Up(object sender, EventArgs e)
        {
            var control = sender as CreatingStatusEditControl;
            this.CharacterPoint += control.NextValue;
        }

        #endregion


        /// <summary>
        /// For each CreatingStatusEditControl in stackPanel1, the up button is disabled when the
        /// pool is below |NextValue|; for example, CP 3 with NextValue -5 disables it. Otherwise it
        /// is enabled unless the value is at MaxValue, and a control at its maximum keeps its
        /// current state.
        /// </summary>
        private void checkCP()
        {
            foreach (UIElement control in this.stackPanel1.Children)
            {
                var ctrl = control as CreatingStatusEditControl;
                if (ctrl != null)
                {
                    if (this.CharacterPoint < Math.Abs(ctrl.NextValue))
                    {
                        ctrl.IsEnabledUp = false;
                    }
                    else if (ctrl.MaxValue != ctrl.Value)
                    {
                        ctrl.IsEnabledUp = true;
                    }
                }
            }

            if (this.CharacterPoint < 10)
            {
                this.buttonConvertToSkillpoint.IsEnabled = false;
            }
            else
            {
                this.buttonConvertToSkillpoint.IsEnabled = true;
            }

        }

        /// <summary>
        /// The inverse of buying a skill point: one skill point goes back as 10 CP.
        /// </summary>
        private void buttonConvertToCP_Click(object sender, RoutedEventArgs e)
        {
            this.CharacterPoint += 10;
            this.SkillPoint -= 1;
        }

        /// <summary>
        /// Refunds every spent skill level: levels are summed and zeroed, then added to the pool.
        /// For example, levels 2 and 1 return 3 points, and the setter re-enables level-ups.
        /// </summary>
        private void buttonReset_Click(object sender, RoutedEventArgs e)
        {
            int skillpoint = 0;
            foreach (SkillViewItem item in this.listBoxSkill.Items)
            {
                if (item.SkillViewControl.Level != 0)
                {
                    skillpoint += item.SkillViewControl.Level;
                    item.SkillViewControl.Level = 0;
                }
            }
            this.SkillPoint += skillpoint;
        }

        /// <summary>
        /// Opens the image dialog with Show; its outcome is handled in
        /// UploadImageChildWindow_Closed.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.UploadImageChildWindow.Show();
        }

        /// <summary>
        /// Keeps the button labels in line with OK and Cancel behaviour: "戻る" means back and "次へ"
        /// means next. The null check covers calls that arrive before the tabControl field is set.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.tabControl != null)
            {
                if (this.tabControl.SelectedIndex == 0)
                {
                    this.CancelButton.Content = "キャンセル";
                }
                else
                {
                    this.CancelButton.Content = "戻る";
                }

                if (this.tabControl.SelectedIndex == this.tabControl.Items.Count - 1)
                {
                    this.OKButton.Content = "作成";
                }
                else
                {
                    this.OKButton.Content = "次へ";
                }
            }
            
        }

    }
}
