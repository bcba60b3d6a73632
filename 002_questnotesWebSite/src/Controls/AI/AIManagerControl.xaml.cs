/*
 * Edits the trigger and target lists of an AI rule. The add buttons take a new item built by
 * aITriggerControl1 or aITargetControl1 and append it, and the delete buttons remove the item
 * selected in the matching list box. Both lists are ObservableCollections set as ItemsSource in
 * the constructor, so the list boxes follow every change. SetTriggers and SetTarget load lists
 * into the editor, and AITriggers and AITargets read them back.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.AI
{
    /// <summary>
    /// AIの行動条件（トリガー・ターゲット・アクション）を編集する
    /// </summary>
    public partial class AIManagerControl : UserControl
    {
        private ObservableCollection<TriggerBase> triggers = new ObservableCollection<TriggerBase>();
        private ObservableCollection<TargetBase> targets = new ObservableCollection<TargetBase>();

        public bool IsReaction
        {
            // Forwarded to aIActionControl1; this control stores nothing for it.
            get { return aIActionControl1.IsReaction; }
            set { aIActionControl1.IsReaction = value; }
        }

        public List<TriggerBase> AITriggers
        {
            // ToList builds a new list on each read, so changes to the result do not reach the
            // editor.
            get { return triggers.ToList(); }
        }

        public List<TargetBase> AITargets
        {
            get { return targets.ToList(); }
        }

        public AIManagerControl()
        {
            InitializeComponent();
            listBoxTrigger.ItemsSource = triggers;
            listBoxTarget.ItemsSource = targets;
        }

        public void SetTriggers(IEnumerable<TriggerBase> list)
        {
            // Clears and refills the same collection instead of replacing it, so the ItemsSource
            // binding from the constructor stays live; list must not be null.
            triggers.Clear();
            foreach (var p in list)
            {
                triggers.Add(p);
            }
        }

        public void SetTarget(IEnumerable<TargetBase> list)
        {
            targets.Clear();
            foreach (var p in list)
            {
                targets.Add(p);
            }
        }

        private void buttonAddTrigger_Click(object sender, RoutedEventArgs e)
        {
            TriggerBase trigger = aITriggerControl1.GetTrigger();
            // A null result from the editor control adds nothing; nothing stops the same item
            // being added twice.
            if (trigger != null)
            {
                triggers.Add(trigger);
            }
        }

        private void buttonDeleteTrigger_Click(object sender, RoutedEventArgs e)
        {
            TriggerBase trigger = listBoxTrigger.SelectedItem as TriggerBase;
            if (trigger != null)
            {
                // Remove takes out only the first occurrence of the selected item.
                triggers.Remove(trigger);
            }
        }

        private void buttonAddTarget_Click(object sender, RoutedEventArgs e)
        {
            TargetBase target = aITargetControl1.GetTarget();
            if (target != null)
            {
                targets.Add(target);
            }
        }

        private void buttonDeleteTarget_Click(object sender, RoutedEventArgs e)
        {
            TargetBase target = listBoxTarget.SelectedItem as TargetBase;
            if (target != null)
            {
                targets.Remove(target);
            }
        }
    }
}
