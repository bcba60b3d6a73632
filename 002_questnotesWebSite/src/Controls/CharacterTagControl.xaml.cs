/*
 * Displays one character's tag (name, face image, HP/SP bars, chat bubble and status grid) from a
 * XAML user control whose DataContext is the character. The constructor applies the party-member
 * layout. On Loaded, if a character is set, Refresh adjusts images and mode-specific bindings, and
 * the HP and SP bars are bound through a private converter that yields percentages.
 * IsPartyMemberTag switches between the full status layout and a compact right-aligned one, and
 * IsPopup changes colours and status visibility. The mouse handlers show help text, open context
 * menus, pick a target in the select-target modes, hide the chat bubble and start a navigation.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using questnotesWebSite.Command;
using questnotesWebSite.Menu;
using questnotesWebSite.Utility;
using NotifyCharacter = questnotesWebSite.ServiceReference1.Character;
using System.Windows.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls
{
    public partial class CharacterTagControl : UserControl
    {
        /// <summary>
        /// The getter reads only gridStatus, while the setter applies the same value to the status
        /// grid and the name text.
        /// </summary>
        public Visibility VisibleStatus
        {
            get
            {
                return gridStatus.Visibility;
            }
            set
            {
                this.gridStatus.Visibility = value;
                this.textBlockName.Visibility = value;
            }
        }

        private bool isPopup = false;

        /// <summary>
        /// キャラクター選択ビューから呼ばれたら、true
        /// </summary>
        public bool IsPopup
        {
            get { return isPopup; }
            set { isPopup = value; }
        }

        /// <summary>
        /// Reads DataContext as a NotifyCharacter, so it is null when the context holds anything
        /// else; setting it makes the relative bindings (CurrentHP, CurrentSP, ChatContent,
        /// IsLogin) resolve against this character.
        /// </summary>
        public NotifyCharacter Character
        {
            get
            {
                return this.DataContext as NotifyCharacter;
            }
            set
            {
                this.DataContext = value;
            }
        }

        private bool isPartyMemberTag = true;

        public bool IsPartyMemberTag
        {
            get { return isPartyMemberTag; }
            set
            {
                // The layout is applied as soon as the value is set, so the named elements must
                // already exist; the non-member branch also collapses imageNotice, which the
                // member branch leaves unchanged.
                isPartyMemberTag = value;

                // パーティーメンバー以外の場合は
                // 一部非表示にする。
                if(isPartyMemberTag)
                {
                    gridStatus.Visibility = Visibility.Visible;
                    imageCharacter.Visibility = Visibility.Visible;
                    imageCharacterRight.Visibility = Visibility.Collapsed;
                    textBlockName.TextAlignment = TextAlignment.Center;
                }
                else
                {
                    gridStatus.Visibility = Visibility.Collapsed;
                    imageCharacter.Visibility = Visibility.Collapsed;
                    imageCharacterRight.Visibility = Visibility.Visible;
                    textBlockName.TextAlignment = TextAlignment.Right;
                    imageNotice.Visibility = Visibility.Collapsed;

                }
            }
        }

        public CharacterTagControl()
        {
            InitializeComponent();
            // Set after InitializeComponent because the IsPartyMemberTag setter touches elements
            // created there.
            this.IsPartyMemberTag = true;
            this.IsPopup = false;
            // Refresh and the bar bindings wait until Loaded, so a Character assigned after
            // construction but before loading is the one used.
            this.Loaded += new RoutedEventHandler(CharacterTagControl_Loaded);
        }

        /// <summary>
        /// For party members only the chat bubble is hidden when the storyboard ends; any other tag
        /// collapses the whole control.
        /// </summary>
        private void strotyboardChangeVisible_Completed(object sender, EventArgs e)
        {
            if (IsPartyMemberTag)
            {
                rectangleChat.Visibility = Visibility.Collapsed;
                textBlockChat.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Visibility = Visibility.Collapsed;
            }
        }

        void CharacterTagControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a character nothing is refreshed or bound, and the bars keep their XAML
            // values.
            if (this.Character != null)
            {
                this.Refresh();
             
                Binding bCurrrentHP = new Binding();
                bCurrrentHP.Path = new PropertyPath("CurrentHP");
                // The converter is handed the Character and reads its values directly; binding to
                // CurrentHP only makes it run again whenever that property reports a change.
                bCurrrentHP.Converter = new CharacterStatusPercentageConveter() { IsSP = false,Character = Character};
                progressBarHP.SetBinding(ProgressBar.ValueProperty, bCurrrentHP); 
                
                Binding bCurrrentSP = new Binding();
                bCurrrentSP.Path = new PropertyPath("CurrentSP");
                bCurrrentSP.Converter =new CharacterStatusPercentageConveter() { IsSP = true , Character = Character};

                progressBarSP.SetBinding(ProgressBar.ValueProperty, bCurrrentSP);
            }

        }

        /// <summary>
        /// Characterを使用するすべてのステータスを
        /// 表すテキストボックスをリフレッシュする
        /// </summary>
        public void Refresh()
        {
            // Refresh dereferences Character without a check, so callers of this public method
            // must make sure one is set.
            Character.RefreshNotify();

            // キャラクター情報が更新されていた場合
            // 画像を反映する。
       
                if (!string.IsNullOrEmpty(Character.CharacterBase.FaceImage))
                {
                    this.imageCharacter.Visibility = Visibility.Visible;

                }
                else
                {
                    this.imageCharacter.Visibility = Visibility.Collapsed;
                }
            

            // For a non-member tag the control's own Visibility is bound to ChatContent through
            // VisibilityConverterIfStirngIsNotNull, and imageCharacter is collapsed regardless of
            // the face-image check above.
            if (!IsPartyMemberTag)
            {
                Binding b = new Binding();
                b.Converter = new VisibilityConverterIfStirngIsNotNull();
                b.Path = new PropertyPath("ChatContent");
                SetBinding(VisibilityProperty, b);

                this.imageCharacterRight.Visibility = Visibility.Visible;
                this.imageCharacter.Visibility = Visibility.Collapsed;
                this.textBlockHeaderWill.Visibility = Visibility.Collapsed;
                this.listBoxWill.Visibility = Visibility.Collapsed;

            }
            else
            {
                // Popup tags use white text and show the rectangle1 background, and the status
                // grid follows UserDataManager.BoardData.IsAllowActivate.
                if (IsPopup)
                {
                    //文字色
                    textBlockHeaderSP.Foreground = new SolidColorBrush(Colors.White);
                    textBlockHeaderWill.Foreground = new SolidColorBrush(Colors.White);
                    textBlockHeaderHP.Foreground = new SolidColorBrush(Colors.White);
                    textBlockName.Foreground = new SolidColorBrush(Colors.White);

                    //背景
                    rectangle1.Visibility = Visibility.Visible;

                    if (!UserDataManager.BoardData.IsAllowActivate)
                    {
                        this.gridStatus.Visibility = Visibility.Collapsed;

                    }
                    else
                    {
                        this.gridStatus.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    // キャラクターが未ログインならば
                    Binding bVisibleLogout = new Binding();
                    bVisibleLogout.Path = new PropertyPath("IsLogin");
                    bVisibleLogout.Converter = new VisibilityConverterIfBooleanCounter();
                    rectangleLogout.SetBinding(UIElement.VisibilityProperty, bVisibleLogout);
                }



            }
        }


        private class CharacterStatusPercentageConveter:IValueConverter
        {
            private NotifyCharacter character;

            public NotifyCharacter Character
            {
                get { return character; }
                set { character = value; }
            }
            private bool isSP;

            public bool IsSP
            {
                get { return isSP; }
                set { isSP = value; }
            }

            /// <summary>
            /// The bound value is ignored and the percentage comes from the Character: CurrentSP 30
            /// with RevisionData.SP 120 gives 3000 / 120 = 25. Zero is returned when the maximum is
            /// zero or the current value is negative, which also avoids dividing by zero.
            /// </summary>
            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // SP
                if (IsSP)
                {
                    if (
                        Character.RevisionData.SP != 0
                        &&
                        Character.CurrentSP >= 0)
                    {
                        return (Character.CurrentSP * 100) / Character.RevisionData.SP;

                    }

                }
                else
                {
                    if (
                        Character.RevisionData.HP != 0
                        &&
                        Character.CurrentHP >= 0)
                    {
                        return (Character.CurrentHP * 100) / Character.RevisionData.HP;

                    }
                }
                return 0;
            }

            /// <summary>
            /// The bars bind one way only, so converting back is rejected.
            /// </summary>
            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {

                throw new NotSupportedException();
            }
        }

        private void imageCharacter_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("右クリックでキャラクターメニューを表示できます。");
        }


        private void imageCharacter_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The menu opens at the current mouse point, and its type depends on
            // IsPlayerCharacter.
            Point p = InputUtility.GetMousePoint();
            if (Character.IsPlayerCharacter)
            {
                CharacterContextMenu.Open(p, Character);
            }
            else
            {
                NonPlayerCharacterContextMenu.Open(p, Character);
            }
        }

        private void textBlockName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A click on the name passes default(Point), that is (0, 0), whereas a click on
            // LayoutRoot passes the character's own location.
            if (UserDataManager.Mode == ModeType.ActiveSelectTarget
                || UserDataManager.Mode == ModeType.NormalSelectTarget)
            {
                ActionUtility.SelectedTarget(Character.Id, default(Point));
            }

        }

        private void rectangleChat_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Hides the bubble by hand, the same as the storyboard does for party members when it
            // ends.
            rectangleChat.Visibility = Visibility.Collapsed;
            textBlockChat.Visibility = Visibility.Collapsed;
            
        }

        private void LayoutRoot_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (UserDataManager.Mode == ModeType.NormalSelectTarget
                || UserDataManager.Mode == ModeType.ActiveSelectTarget)
            {
                ActionUtility.SelectedTarget(Character.Id, new Point(Character.LocationX, Character.LocationY));
            }
        }

        private void imageNotice_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
                // The Hand cursor serves as the flag that a navigation request is available; the
                // request's coordinates are converted to strings for NavigateCommand.
                if (imageNotice.Cursor == Cursors.Hand)
                {
                    NavigateCommand nacommand = new NavigateCommand();
                    nacommand.Destination = this.Character.PlayerCharacter.NavigateRequest;
                    nacommand.LocationX = this.Character.PlayerCharacter.NavigateRequestLocationX.ToString();
                    nacommand.LocationY = this.Character.PlayerCharacter.NavigateRequestLocationY.ToString();
                   nacommand.Invoke();
                }
               
            
        }

    }
}
