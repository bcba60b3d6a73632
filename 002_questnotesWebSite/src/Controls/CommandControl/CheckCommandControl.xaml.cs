/*
 * Edits a check command and keeps the visible inputs consistent with the options chosen. Two
 * groups of radio buttons interact. Personal versus party decides whether the aim panel, cancel
 * panel, battle option and failure checkbox are shown, through Refresh. Battle versus check
 * decides whether the target or value field is shown, through RefreshType. On load, the radio
 * buttons are set from the CheckCommand in EditableData and the target text, and then both refresh
 * methods run in that order.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using QuestNotesCommon.Enums;


namespace questnotesWebSite.Controls.CommandControl
{
    public partial class CheckCommandControl : CommandControlBase
    {

        #region コンストラクタ

        public CheckCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CheckCommandControl_Loaded);

            setType();
        }

        /// <summary>
        /// Lists the status options in a fixed order with None first. The shared helper then
        /// applies the combo box's item template.
        /// </summary>
        private void setType()
        {
            this.comboBoxType.Items.Add(Statuses.None);
            this.comboBoxType.Items.Add(Statuses.Strength);
            this.comboBoxType.Items.Add(Statuses.Intelligence);
            this.comboBoxType.Items.Add(Statuses.Agility);
            this.comboBoxType.Items.Add(Statuses.Dexterity);
            this.comboBoxType.Items.Add(Statuses.Constitution);
            this.comboBoxType.Items.Add(Statuses.Sense);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);
        }


        #endregion

        void CheckCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The command is cast without a null check, and its flags are read right after, so
            // EditableData must hold a CheckCommand by the time the control loads.
            questnotesWebSite.Command.CheckCommand cmd = this.EditableData as questnotesWebSite.Command.CheckCommand;

            // A non-empty target text is what selects battle mode on load; an empty target leaves
            // the check or battle choice as set in XAML.
            if (!string.IsNullOrEmpty(this.textBoxTarget.Text))
            {
                this.radioButtonBattle.IsChecked = true;
                this.radioButtonCheck.IsChecked = false;
            }

            // For a party check, RequiresAllMembersToSucceed picks between the all option and the
            // at-least option.
            if (cmd.IsPartyCheck)
            {
                this.radioButtonParty.IsChecked = true;
                if (cmd.RequiresAllMembersToSucceed)
                {
                    this.radioButtonAll.IsChecked = true;
                }
                else
                {
                    this.radioButtonAtleast.IsChecked = true;
                }
            }
            else
            {
                this.radioButtonPersonal.IsChecked = true;
            }

            // Refresh must run before RefreshType. In party mode Refresh forces check mode, and
            // RefreshType then shows the value panel to match.
            Refresh();

            RefreshType();
        }

        private void radioButtonBattle_Checked(object sender, RoutedEventArgs e)
        {
            RefreshType();
        }

        public override void DataReflect()
        {

        }

        #region RefreshType
        /// <summary>
        /// Switching mode clears the text of the field being hidden. Turning on battle mode empties
        /// textBoxValue, and leaving it empties textBoxTarget, so only one of the two ever keeps
        /// input.
        /// </summary>
        private void RefreshType()
        {
            // Checked handlers can fire while InitializeComponent is still running, before this
            // named field is assigned, so a null field means there is nothing to update yet.
            if (radioButtonBattle != null)
            {
                if (radioButtonBattle.IsChecked.GetValueOrDefault() && radioButtonBattle.IsChecked != null)
                {
                    this.stackPanelTarget.Visibility = Visibility.Visible;
                    this.stackPanelValue.Visibility = Visibility.Collapsed;
                    this.textBoxValue.Text = "";
                }
                else
                {
                    this.stackPanelTarget.Visibility = Visibility.Collapsed;
                    this.stackPanelValue.Visibility = Visibility.Visible;
                    this.textBoxTarget.Text = "";
                }
            }
        }
        #endregion

        #region Checkedイベント
        private void radioButtonCheck_Checked(object sender, RoutedEventArgs e)
        {
            RefreshType();
        }

        private void radioButtonPersonal_Checked(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            // Same guard as in RefreshType, for Checked events raised during XAML loading.
            if (radioButtonPersonal != null)
            {
                if (radioButtonPersonal.IsChecked.GetValueOrDefault() && radioButtonPersonal.IsChecked != null)
                {
                    // Personal checks hide the aim panel and the failure checkbox, and show the
                    // battle option and the cancel panel.
                    this.stackPanelAim.Visibility = Visibility.Collapsed;
                    this.radioButtonBattle.Visibility = Visibility.Visible;
                    this.stackPanelCancel.Visibility = Visibility.Visible;
                    this.checkBoxIsFailure.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.stackPanelAim.Visibility = Visibility.Visible;
                    // Party checks cannot use battle mode. Forcing check mode raises
                    // radioButtonCheck_Checked, if it was not already checked, which calls
                    // RefreshType and clears the target text.
                    this.radioButtonCheck.IsChecked = true;
                    this.radioButtonBattle.Visibility = Visibility.Collapsed;
                    this.stackPanelCancel.Visibility = Visibility.Collapsed;
                    this.checkBoxIsFailure.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion

        private void radioButtonParty_Checked(object sender, RoutedEventArgs e)
        {
            Refresh();
        }
    }
}
