/*
 * Shows one reaction entry in the tactics view: its icon, name, AP cost and target, and lets the
 * user open its details or ask for it to be deleted. Assigning ReactionData or calling Refresh
 * runs setData, which fills the display by reaction type and ends in SetTarget, showing either a
 * character or map coordinates. Reading ReactionData first copies the wills from the embedded will
 * manager back into the data, so callers get the user's current edits. Hovering shows the delete
 * and add buttons and a help line, and a right-click opens a detail window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Extend;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Controls.Tactics
{
    public partial class ReactionItemControl : UserControl,IRefreshableControl
    {
        /// <summary>
        /// パッシブスキルの場合に使える
        /// </summary>
        public string ReactionDataSkillId
        {
            // Reads through the ReactionData getter, so the wills copy is refreshed before the id
            // is returned.
            get { return ReactionData.EffectableDataId; }
        }

        /// <summary>
        /// Returns 0 when no reaction data is set.
        /// </summary>
        public int AP
        {
            get
            {
                if (ReactionData != null)
                {
                    return ReactionData.AP;
                }
                else return 0;
            }
        }

        private ReactionData reacitonData;
        public ReactionData ReactionData
        {
            get
            {
                // Each read replaces Wills with a new collection built from the will manager's
                // list, so the data reflects the wills currently shown in the control.
                if (reacitonData != null)
                {
                    reacitonData.Wills = willManagerControl1.Wills.ToObservableCollection();
                }
                 return reacitonData;
            }
            set
            {
                // Storing the value and redrawing at once keeps the display in step with every
                // assignment.
                reacitonData = value;
                setData();
            }
        }

        public event EventHandler ClickDelete;
        protected virtual void OnClickDelete(RoutedEventArgs e) {
            // Copying the delegate to a local before the null check keeps a handler removed
            // between the check and the call from causing a null call.
            var handler = ClickDelete;
            if (handler != null) handler(this, e);
        }

        public void SetTarget(string targetObjectId,Point targetLocation)
        {
            
            // An empty id means the reaction targets a point, so the pin and an X,Y text are
            // shown; for example, a point at (3,5) shows as "3,5".
            if (string.IsNullOrEmpty(targetObjectId))
            {
                listItemCommunityCharacterControl1.Visibility = System.Windows.Visibility.Collapsed;
                imagePin.Visibility = System.Windows.Visibility.Visible;
                textBlockTarget.Text = string.Format("{0},{1}", targetLocation.X.ToString(), targetLocation.Y.ToString());
            }
            else {
                // Otherwise the character is looked up and shown in the list item control, and the
                // pin and text are collapsed, though the text still receives the name.
                Character character = ServiceDataManager.GetCharacter(targetObjectId);

                listItemCommunityCharacterControl1.Character = character;
                listItemCommunityCharacterControl1.Visibility = System.Windows.Visibility.Visible;
                listItemCommunityCharacterControl1.Refresh();

                textBlockTarget.Visibility = System.Windows.Visibility.Collapsed;
                imagePin.Visibility = System.Windows.Visibility.Collapsed;

                textBlockTarget.Text = character.Name;
            }
            
        }

        public void Refresh()
        {
            setData();
        }

        private void setData()
        {
            //表示パーツの反映
            if (reacitonData.ReactionType == questnotesWebSite.ServiceReference1.ReactionType.Skill)
            {
                CharacterSkill characterSkill = ReactionData.EffectableData as questnotesWebSite.ServiceReference1.CharacterSkill;
                if (!string.IsNullOrEmpty(characterSkill.Skill.ThumbnailUrl))
                {

                    System.Windows.Media.Imaging.BitmapImage imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(characterSkill.Skill.ThumbnailUrl));
                    image1.Source = imageSource;
                }
                textBlockReactionName.Text = (ReactionData.EffectableData as IDetailData).Name;
                textBlockAP.Text = (characterSkill.Skill.AP - reacitonData.EffectableData.RevisionData.AP).ToString();
                SetTarget(reacitonData.TargetCharacterId, new Point(reacitonData.LocationX,reacitonData.LocationY));
            }
            else if (reacitonData.ReactionType == ReactionType.Dodge)
            {
                // Dodge, Block and Resist load a relative thumbnail from the data, show a fixed
                // name and a fixed AP of 1, 2 and 1, and target the user's own character.
                System.Windows.Media.Imaging.BitmapImage imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(reacitonData.ThumbnailUri,UriKind.Relative));
                image1.Source = imageSource;
                textBlockReactionName.Text = "回避";
                textBlockAP.Text = "1";
                SetTarget(UserDataManager.UsingCharacter.Id,new Point());
            }
            else if (reacitonData.ReactionType == ReactionType.None)
            {
                // None leaves the image as it was and shows a dash for AP.
                textBlockReactionName.Text = "なし";
                textBlockAP.Text = "-";
                SetTarget(UserDataManager.UsingCharacter.Id, new Point());
            }
            else if (reacitonData.ReactionType == ReactionType.Block)
            {
                System.Windows.Media.Imaging.BitmapImage imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(reacitonData.ThumbnailUri, UriKind.Relative));
                image1.Source = imageSource;
                textBlockReactionName.Text = "防御";
                textBlockAP.Text = "2";
                SetTarget(UserDataManager.UsingCharacter.Id, new Point());
            }
            else if (reacitonData.ReactionType == ReactionType.Resist)
            {
                System.Windows.Media.Imaging.BitmapImage imageSource = new System.Windows.Media.Imaging.BitmapImage(new Uri(reacitonData.ThumbnailUri, UriKind.Relative));
                image1.Source = imageSource;
                textBlockReactionName.Text = "抵抗";
                textBlockAP.Text = "1";
                SetTarget(UserDataManager.UsingCharacter.Id, new Point());
            }
        }
        

        public ReactionItemControl()
        {
            InitializeComponent();
        }

        #region ボタンコントローラー
        public void ChangeButtonVisible(Visibility visiblity) {

            buttonDelete.Visibility = visiblity;
            willManagerControl1.VisiblityAddButton = visiblity;
        }
        #endregion

        private void LayoutRoot_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the right-button press as handled stops the default right-click menu from
            // appearing, so the button-up handler can show the details.
            e.Handled = true;
        }

        private void LayoutRoot_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A non-skill reaction carries no detail data of its own, so a default skill
            // description built for its reaction type is shown instead.
            if (ReactionData.ReactionType != ReactionType.Skill)
            {
                Skill defaultNeutralSkillData = DefaultActionFactory.GetDetaulReaction(ReactionData.ReactionType);

                DetailChildWindow.Show(defaultNeutralSkillData);
            }
            else
            {


                // A skill reaction shows its own data, and nothing is shown when that data is
                // missing.
                if (ReactionData.EffectableData != null)
                {
                    DetailChildWindow.Show(ReactionData.EffectableData as IDetailData);
                }
            }
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            OnClickDelete(new RoutedEventArgs());
            
        }

        private void LayoutRoot_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("右クリックでリアクションの詳細を表示できます。");

            // Hovering reveals the delete button and the will manager's add button; leaving hides
            // them again.
            ChangeButtonVisible(Visibility.Visible);
        }

        private void LayoutRoot_MouseLeave(object sender, MouseEventArgs e)
        {
            ChangeButtonVisible(Visibility.Collapsed);
        }
    }
}
