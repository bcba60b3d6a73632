/*
 * Manages a row of will controls followed by an add button, checked against the character held in
 * UserDataManager.UsingCharacter. Assigning Wills rebuilds the row from a list. Reading Wills
 * collects the WillType of each WillControl child, so it reflects wills added or removed in the
 * UI. Clicking the add button opens a context menu in Edit and Reaction modes and otherwise
 * appends a Value will directly. A child whose type turns to None is removed, and each change
 * shows or hides the add button against the character's will limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls
{
    public partial class WillManagerControl : UserControl
    {
        public List<WillType> Wills
        {
            get
            {
                // Reads the live children, not the wills field, and skips the add button grid.
                return (from p in stackPanelWill.Children where p is WillControl
                            select (p as WillControl).WillType).ToList();
            }
            set
            {
                wills = value;
                refresh();
            }
        }

        /// <summary>
        /// Copied into each WillControl only when it is created, so set Mode before assigning Wills
        /// or adding wills.
        /// </summary>
        WillControlMode mode;
        public WillControlMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        List<WillType> wills = new List<WillType>();
        public WillManagerControl()
        {
            InitializeComponent();
            // By default only RevisionData.Will caps the count; setting this to false also applies
            // CurrentWill.
            IsAllowMaxWill = true;
            Loaded += new RoutedEventHandler(WillManagerControl_Loaded);
        }

        void WillManagerControl_Loaded(object sender, RoutedEventArgs e)
        {
            refresh();
        }

        void refresh()
        {
            stackPanelWill.Children.Clear();
            foreach (var wt in wills)
            {
                var control = new WillControl()
                {
                    IsVisibleHelpText = false,
                    WillType = wt,
                    Mode = this.Mode
                };
                control.TypeChanged += new EventHandler(image_TypeChanged);
                stackPanelWill.Children.Add(control);
            }
            // The add button is placed last, and AddWillImage depends on that position when it
            // inserts.
            stackPanelWill.Children.Add(gridImageWillBase);
            refreshVisibleButton();
        }

        private void refreshVisibleButton()
        {
            if (UserDataManager.UsingCharacter != null)
            {
                // Keeps one will in reserve: with Will at 5, the button hides once 4 will controls
                // exist. If UsingCharacter is null, the visibility is left as it was.
                if (Wills.Count >= (UserDataManager.UsingCharacter.RevisionData.Will - 1))
                {
                    gridImageWillBase.Visibility = Visibility.Collapsed;
                    return;
                }
                else if (IsAllowMaxWill == false && Wills.Count >= (UserDataManager.UsingCharacter.CurrentWill - 1))
                {
                    // With IsAllowMaxWill false, CurrentWill minus one can be the tighter cap:
                    // CurrentWill 3 stops the row at 2.
                    gridImageWillBase.Visibility = Visibility.Collapsed;
                    return;
                }
                else
                {
                    gridImageWillBase.Visibility = Visibility.Visible;
                }
            }
        }

        public bool IsAllowMaxWill { get; set; }

        public Visibility VisiblityAddButton
        {
            get
            {
                return imageWillBase.Visibility;
            }
            set
            {
                imageWillBase.Visibility = value;
            }
        }

        private void imageWillBase_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText("クリックすると、Willを使用して補正効果を与えることができます。");
        }

        private void image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Mode == Controls.WillControlMode.Edit || Mode == Controls.WillControlMode.Reaction)
            {
                // The menu is opened at the mouse position and is handed this control.
                Menu.WillContextMenu.OpenMenu(Utility.InputUtility.GetMousePoint(), this);
            }
            else
            {
                AddWillImage(WillType.Value);
            }
        }

        public void AddWillImage(WillType type)
        {
            // Unlike the wills built in refresh, added wills show their help text.
            var d = new WillControl() { IsVisibleHelpText = true, WillType = type };
            d.TypeChanged += new EventHandler(image_TypeChanged);
            d.Mode = this.Mode;
            int count = stackPanelWill.Children.Count;
            // Count minus one is the add button's index, so the new will lands just before it.
            stackPanelWill.Children.Insert(count - 1, d);

            refreshVisibleButton();
        }

        void image_TypeChanged(object sender, EventArgs e)
        {
            var image = sender as WillControl;
            // A will set to None leaves the row, which can make the add button visible again.
            if (image.WillType == WillType.None)
            {
                stackPanelWill.Children.Remove(image);
            }
            refreshVisibleButton();
        }
    }
}
