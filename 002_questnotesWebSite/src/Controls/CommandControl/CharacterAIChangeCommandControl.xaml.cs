/*
 * Lets the user pick an AI definition for a command and writes it to the command being edited. The
 * Edit button opens an AIManagerChildWindow. If that window closes with a positive DialogResult,
 * its AIItem is stored in this control and shown in textBlockAI. DataReflect later copies the
 * stored AIItem onto the CharacterAIChangeCommand held in EditableDataPreview.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using questnotesWebSite.Utility;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Manager;
using questnotesWebSite.Window;
using questnotesWebSite.Command;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class CharacterAIChangeCommandControl : CommandControlBase
    {
        #region 宣言

        /// <summary>
        /// Backing store for the AIItem property; null means no AI is chosen, and the Clear button
        /// returns it to that state.
        /// </summary>
        private AIItem aiData;

        #endregion

        #region コンストラクタ

        public CharacterAIChangeCommandControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(CharacterAIChangeCommandControl_Loaded);

            setType();
        }

        /// <summary>
        /// Fills the type combo box with three AIType values. The combo box's selection only
        /// decides whether the AI window opens in reaction mode.
        /// </summary>
        public void setType()
        {
            this.comboBoxType.Items.Add(questnotesWebSite.Command.AIType.Action);
            this.comboBoxType.Items.Add(questnotesWebSite.Command.AIType.Reaction);
            this.comboBoxType.Items.Add(questnotesWebSite.Command.AIType.Default);
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);
        }


        #endregion

        #region セットアップ処理

        void CharacterAIChangeCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            questnotesWebSite.Command.CharacterAIChangeCommand c = EditableDataPreview as questnotesWebSite.Command.CharacterAIChangeCommand;
            // Text is only filled in when an AIItem is already set; otherwise the label keeps
            // whatever the XAML gives it.
            if (this.AIItem != null)
            {
                this.textBlockAI.Text = this.AIItem.ToString();
            }
        }

        /// <summary>
        /// Writes the stored AIItem, which may be null after Clear, into the command preview. The
        /// preview is cast without a null check, so it must be a CharacterAIChangeCommand.
        /// </summary>
        public override void DataReflect()
        {
            questnotesWebSite.Command.CharacterAIChangeCommand c = EditableDataPreview as questnotesWebSite.Command.CharacterAIChangeCommand;
            c.AIItem = this.AIItem;
        }

        #endregion
        public AIItem AIItem
        {
            get { return aiData; }
            set { aiData = value; }
        }

        private void window_Closed(object sender, System.EventArgs e)
        {
            AIManagerChildWindow window = sender as AIManagerChildWindow;

            // A null DialogResult or false (closed or cancelled) leaves the stored AIItem and its
            // label unchanged.
            if (window.DialogResult.HasValue && window.DialogResult.Value)
            {
                this.AIItem = window.AIItem;

                this.textBlockAI.Text = this.AIItem.ToString();
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            var type = comboBoxType.SelectedItem;
            // This is true only when the selected item is exactly AIType.Reaction. No selection,
            // Action or Default all give false.
            var isReaction = type is questnotesWebSite.Command.AIType && (questnotesWebSite.Command.AIType)type == questnotesWebSite.Command.AIType.Reaction ? true : false;

            // The window is built around a fresh Character and a null second argument, so it
            // starts with no existing character data.
            AIManagerChildWindow window = new AIManagerChildWindow(new Character(), null, isReaction);
            // Subscribing before showing the window ensures the choice is picked up in
            // window_Closed when the window closes.
            window.Closed += new EventHandler(window_Closed);

            WindowManager.ShowFloatbleWindow(window, WindowPositionHorizontal.Center, WindowPositionVertical.None, null);
        }

        /// <summary>
        /// Clearing sets the AIItem to null and puts placeholder text in the label, so the next
        /// DataReflect writes a null AIItem to the command.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            this.AIItem = null;
            this.textBlockAI.Text = "なし";
        }
    }
}
