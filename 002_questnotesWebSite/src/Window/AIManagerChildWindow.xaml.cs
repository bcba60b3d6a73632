/*
 * A dialog for editing one AIItem of a character as either an action AI or a reaction AI. The
 * constructor uses an empty AIItem when none is given and sets the mode. Only for an existing item
 * does it load targets, triggers, the action or reaction, and the flags into the embedded
 * AIManagerControl. OK copies all of these back into AIItem and sets DialogResult true, while
 * Cancel sets it false without touching AIItem.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls.AI;
using questnotesWebSite.Data.AI;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using questnotesWebSite.Command;
using questnotesWebSite.Manager;
using questnotesWebSite.Enums;

namespace questnotesWebSite.Window
{
    public partial class AIManagerChildWindow : FloatableWindow
    {
        /// <summary>
        /// Switches the trigger and target controls between Reaction and Action timing and passes
        /// the flag to the action control. It reaches into aIManagerControl1, so it needs
        /// InitializeComponent to have run first.
        /// </summary>
        public bool IsReactionAI
        {
            get { return isReactionAI; }
            set
            {
                isReactionAI = value;
                if (value)
                {
                    aIManagerControl1.aITriggerControl1.TimingType = EditableTimingType.Reaction;
                    aIManagerControl1.aITargetControl1.TimingType = EditableTimingType.Reaction;
                }
                else
                {
                    aIManagerControl1.aITriggerControl1.TimingType = EditableTimingType.Action;
                    aIManagerControl1.aITargetControl1.TimingType = EditableTimingType.Action;
                }
                aIManagerControl1.aIActionControl1.IsReaction = value;
            }
        }

        private bool isReactionAI = false;

        private AIItem aiItem;

        public AIItem AIItem
        {
            get { return aiItem; }
            set { aiItem = value; }
        }
        private Character character;

        public Character Character
        {
            get { return character; }
            set { character = value; }
        }

        /// <summary>
        /// A null item means a new AI: a fresh AIItem is used and the controls keep their defaults.
        /// IsReactionAI is set after InitializeComponent because its setter uses child controls. It
        /// is also set before loading, because it decides which call loads the item: for isReaction
        /// true, SetIAIReaction gets AIItem.Reaction; otherwise SetIAIAction gets AIItem.Action.
        /// </summary>
        public AIManagerChildWindow(Character character, AIItem item, bool isReaction)
        {
            AIItem = item;
            if (item == null)
            {
                AIItem = new AIItem();
            }
            Character = character;
            InitializeComponent();
            Canvas.SetTop(this, 50);
            IsReactionAI = isReaction;
            if (item != null)
            {
                aIManagerControl1.SetTarget(AIItem.Targets);
                aIManagerControl1.SetTriggers(AIItem.Triggers);
                if (IsReactionAI)
                {
                    aIManagerControl1.aIActionControl1.SetIAIReaction(AIItem.Reaction);
                }
                else
                {
                    aIManagerControl1.aIActionControl1.SetIAIAction(AIItem.Action);
                }
                aIManagerControl1.IsReaction = IsReactionAI;

                aIManagerControl1.checkBoxIsStop.IsChecked = AIItem.IsStopAction;
                aIManagerControl1.checkBoxAllowsObject.IsChecked = item.AllowsObject;
                aIManagerControl1.checkBoxAllowsKnockOut.IsChecked = item.AllowsKnockOut;
            }
            
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Action and Reaction are both copied, whatever the value of IsReactionAI.
            AIItem.Action = aIManagerControl1.aIActionControl1.IAIAction;
            AIItem.Reaction = aIManagerControl1.aIActionControl1.IAIReaction;
            AIItem.Targets = aIManagerControl1.AITargets;
            AIItem.Triggers = aIManagerControl1.AITriggers;
            // IsChecked is nullable, so comparing with true turns both null and false into false.
            AIItem.IsStopAction = aIManagerControl1.checkBoxIsStop.IsChecked == true;
            AIItem.AllowsObject = aIManagerControl1.checkBoxAllowsObject.IsChecked == true;
            AIItem.AllowsKnockOut = aIManagerControl1.checkBoxAllowsKnockOut.IsChecked == true;

            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
