/*
 * Edits one AI action or, when IsReaction is true, one AI reaction. A single combo box lists
 * either ActionType or ReactionType values, and a data selector holds a skill id for the Skill
 * entries. SetIAIAction and SetIAIReaction load an existing object into the controls, and
 * IAIAction or IAIReaction builds a new object from what is currently shown. Set IsReaction before
 * loading anything: its setter rebinds the combo box and resets the selection, which would
 * overwrite a value loaded earlier.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Data.AI;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Utility;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.AI
{
    public partial class AIActionControl : UserControl
    {
        /// <summary>
        /// Builds a new reaction object from the current selection on every read. Returns null when
        /// the control is in action mode or nothing is selected.
        /// </summary>
        public AIReactionBase IAIReaction
        {
            get
            {
                if (this.comboBoxActionType.SelectedItem != null &&
                    IsReaction)
                {
                    ReactionType type;
                    // The cast expects the combo box to hold ReactionType values, which
                    // setActionType binds while IsReaction is true.
                    type = (ReactionType)this.comboBoxActionType.SelectedItem;
                    if (type == ReactionType.Skill)
                    {
                        SkillAIReaction ai = new SkillAIReaction();
                        // A local selection supplies the chosen item's id. Otherwise the typed
                        // text is used as the skill id as it stands.
                        if (dataSelectorControl1.IsLocal)
                        {
                            ai.SkillId = dataSelectorControl1.SelectedItemId;
                        }
                        else
                        {
                            ai.SkillId = dataSelectorControl1.TextBoxText;
                        }
                        return ai;
                    }
                    else
                    {
                        // Any reaction type other than Skill carries only its type.
                        DefaultAIReaction ai = new DefaultAIReaction();
                        ai.Type = type;
                        return ai;
                    }

                }
                return null;
            }
        }


        /// <summary>
        /// Mirror of IAIReaction for action mode; returns null in reaction mode or when nothing is
        /// selected.
        /// </summary>
        public AIActionBase IAIAction
        {
            get
            {
                if (this.comboBoxActionType.SelectedItem != null &&
                    !IsReaction)
                {
                    ActionType type;
                    type = (ActionType)this.comboBoxActionType.SelectedItem;
                    if (type == ActionType.Skill)
                    {
                        SkillAIAction ai = new SkillAIAction();
                        if (this.dataSelectorControl1.IsLocal)
                        {
                            ai.SkillId = this.dataSelectorControl1.SelectedItemId;
                        }
                        else
                        {
                            ai.SkillId = this.dataSelectorControl1.TextBoxText;
                        }
                        return ai;
                    }
                    else if (type == ActionType.Item)
                    {
                        // An item action is returned without any data from the selector.
                        return new ItemAIAction();
                    }
                    else
                    {
                        DefaultAIAction ai = new DefaultAIAction();
                        ai.Type = type;
                        return ai;
                    }
                }
                return null;
            }
        }

        private bool isReaction = false;

        public bool IsReaction
        {
            get
            {
                return isReaction;
            }
            set
            {
                isReaction = value;
                // Rebinding replaces the combo box items with the list for the new mode and resets
                // the selection to the first entry.
                setActionType();
            }
        }

        public AIActionControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(AIActionControl_Loaded);
            // isReaction is still false here, so a new control starts with the action list bound.
            setActionType();
        }
        /// <summary>
        /// Selects the entry that matches the runtime type of the action and, for a skill, points
        /// the selector at its skill id. An action of any other type leaves the controls unchanged.
        /// </summary>
        public void SetIAIAction(IAIAction action)
        {
            if (action is SkillAIAction)
            {
                SkillAIAction ai = action as SkillAIAction;
                this.comboBoxActionType.SelectedItem = ActionType.Skill;
                this.dataSelectorControl1.Type = DataSelectorType.SkillAction;
                
                this.dataSelectorControl1.TargetId = ai.SkillId;
            }
            else if (action is ItemAIAction)
            {
                this.comboBoxActionType.SelectedItem = ActionType.Item;
            }
            else if (action is DefaultAIAction)
            {
                DefaultAIAction ai = action as DefaultAIAction;
                this.comboBoxActionType.SelectedItem = ai.Type;
            }
        }
        
        /// <summary>
        /// Reaction counterpart of SetIAIAction. Here the selector id and type are set before the
        /// combo box selection.
        /// </summary>
        public void SetIAIReaction(IAIReaction reaction)
        {
            if (reaction is SkillAIReaction)
            {
                SkillAIReaction ai = reaction as SkillAIReaction;
                this.dataSelectorControl1.TargetId = ai.SkillId;
                this.dataSelectorControl1.Type = DataSelectorType.SkillReaction;
                this.comboBoxActionType.SelectedItem = ReactionType.Skill;
            }
            else if (reaction is DefaultAIReaction)
            {
                DefaultAIReaction ai = reaction as DefaultAIReaction;
                this.comboBoxActionType.SelectedItem = ai.Type;
            }
        }

        /// <summary>
        /// Only reaction mode changes the labels. This runs on Loaded, so IsReaction must already
        /// be set by then.
        /// </summary>
        private void AIActionControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsReaction)
            {
                this.textBlockName.Text = "リアクション";
                this.textBlockType.Text = "リアクションタイプ";
            }
        }

        public void setActionType()
        {
            if (IsReaction)
            {
                ItemCollectionBinder.BindReactionType(comboBoxActionType);
            }
            else
            {
                ItemCollectionBinder.BindActionType(comboBoxActionType);
            }
            // Selecting index 0 makes the first enum value the default and clears any earlier
            // selection.
            this.comboBoxActionType.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the skill selector only for Skill entries and switches the selector between action
        /// and reaction mode.
        /// </summary>
        private void comboBoxActionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.comboBoxActionType.SelectedItem != null)
            {
                if (IsReaction)
                {
                    ReactionType type;
                    type = (ReactionType)this.comboBoxActionType.SelectedItem;
                    if (type == ReactionType.Skill)
                    {
                        this.stackPanelSkill.Visibility = Visibility.Visible;
                        this.dataSelectorControl1.Type = DataSelectorType.SkillReaction;
                    }
                    else
                    {
                        this.stackPanelSkill.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    ActionType type;
                    type = (ActionType)this.comboBoxActionType.SelectedItem;
                    if (type == ActionType.Skill)
                    {
                        this.stackPanelSkill.Visibility = Visibility.Visible;
                        this.dataSelectorControl1.Type = DataSelectorType.SkillAction;
                    }
                    else if (type == ActionType.Item)
                    {
                    }
                    else
                    {
                        this.stackPanelSkill.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }
    }
}
