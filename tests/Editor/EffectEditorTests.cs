/*
 * These tests drive a skill's effect editors through the UI and check what is saved. Each test
 * enters the editor on a new scenario, opens the skill database and creates a local skill.
 * AddEffect then adds each effect: it picks the effect kind, runs the test's setup on that kind's
 * editor and confirms with OK. After the skill is saved, the test deserializes the skill's Effect
 * text and checks the stored values, including values edited after the effect was added.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Controls.Master.Window;
using questnotesWebSite.Data;
using questnotesWebSite.Extend;
using QuestNotesCommon.Utility;
using QuestNotes.Tests.Start;
using Xunit;

namespace QuestNotes.Tests.Editor
{
    /// <summary>The sub-editors of a skill's effects: the effect list, a condition, targets, a trigger, values.</summary>
    public class EffectEditorTests
    {
        /// <summary>Adds an effect of the kind through the effect window (of buttonAdd or buttonAddChild); the setup edits the kind's own editor before OK.</summary>
        internal static void AddEffect(EffectManagerControl effects, string kind, System.Action<FrameworkElement> setup, string button = "buttonAdd")
        {
            // buttonAdd adds a top-level effect; buttonAddChild chains the new effect under the
            // selected tree item, so a caller must select the parent first.
            AppRunner.Press(effects.FindName(button));
            var window = AppRunner.Window<EffectDetailWindow>();
            var detail = (EffectDetailControl)window.FindName("effectDetailControl1");
            var types = (ComboBox)((FrameworkElement)detail.FindName("editManagerControl1")).FindName("comboBoxType");
            // The kind is matched by the exact runtime class name of the combo's items; First
            // throws when no item matches.
            types.SelectedItem = types.Items.Cast<object>().First(i => i.GetType().Name == kind);
            // Selecting a kind swaps in that kind's editor later, so waiting here makes setup
            // receive the new kind's editor and not the previous one.
            Assert.True(AppRunner.RunUntil(() => detail.EffectControl?.EditableDataPreview?.GetType().Name == kind));
            setup(detail.EffectControl);
            AppRunner.Press(window.FindName("OKButton"));
            // The window hands the effect on in its Closed, which comes after Close has returned.
            PluginHost.RunUntilIdle();
        }

        [Fact]
        public void ASkillsEffectsCarryTheirConditionTargetsAndTrigger()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuSkill");
            var db = (DatabaseControl)AppRunner.Window<DatabaseWindow>().FindName("itemDatabaseControl1");
            AppRunner.Press(db.FindName("buttonNewLocal"));
            var editor = (SkillManagerControl)AppRunner.Window<SkillEditChildWindow>().FindName("skillManagerControl1");
            ((TextBox)editor.FindName("textBoxName")).Text = "Venom";
            var effects = (EffectManagerControl)editor.FindName("effectManagerControlUse");

            // The condition editor's first button opens a ConditionWindow. The test names the
            // condition Poisoned and gives it a three-round period, and the effect's label then
            // shows that name.
            AddEffect(effects, "GetConditionEffect", control =>
            {
                AppRunner.Press(EditorSession.Find<Button>(control));
                var window = AppRunner.Window<ConditionWindow>();
                EditorSession.Box((FrameworkElement)window.FindName("conditionManagerControl1"), "Name").Text = "Poisoned";
                var period = (FrameworkElement)((FrameworkElement)window.FindName("conditionManagerControl1")).FindName("conditionPeriodControl1");
                ((ComboBox)period.FindName("comboBoxPeriodType")).SelectedItem = ConditionPeriodType.Round;
                ((NumericUpDown)period.FindName("numericUpDownValueRound")).Value = 3;
                AppRunner.Press(window.FindName("OKButton"));
                Assert.Equal("Poisoned", ((TextBlock)control.FindName("textBlockCondition")).Text);
            });
            AddEffect(effects, "TargetEffect", control =>
            {
                var targets = (ListBox)control.FindName("listBoxTarget");
                // Each press adds one target row, so two presses must give two rows.
                AppRunner.Press(control.FindName("buttonAddTarget"));
                AppRunner.Press(control.FindName("buttonAddTarget"));
                Assert.Equal(2, targets.Items.Count);
            });
            AddEffect(effects, "TriggerEffect", control => Assert.NotNull(((TriggerManagerControl)control.FindName("triggerManagerControl1")).FindName("editManagerControl1")));
            // The saved ClearConditionEffect carries this variable text as its Tag.
            AddEffect(effects, "ClearConditionEffect", control => ((AutoCompleteBox)control.FindName("textBoxVariable")).Text = "Sleep");
            AddEffect(effects, "DamageEffect", control =>
            {
                // Each EditorStackPanel is found by its PropertyPath binding and its first child
                // is its label, so the labels are compared in the order of the four paths.
                Assert.Equal(new[] { "補正値：", "ダイス：", "タイプ：", "属性：" }, new[] { "Value", "ValueDice", "DamageType", "ElementType" }
                    .Select(p => EditorSession.Find<EditorStackPanel>(control, e => e.GetBindingExpression(EditorStackPanel.PropertyPathProperty).ParentBinding.Path.Path == p))
                    .Select(e => ((TextBlock)e.Children[0]).Text));
                (EditorSession.Box(control, "Value").Text, EditorSession.Box(control, "ValueDice").Text) = ("4", "1");
                EditorSession.Find<ComboBox>(control, c => c.Name == "comboBoxDamageType").SelectedItem = questnotesWebSite.Enums.DamageType.Cut;
                EditorSession.Find<ComboBox>(control, c => c.Name == "comboBoxElementType").SelectedItem = questnotesWebSite.Enums.ElementType.Fire;
            });
            AddEffect(effects, "KnockbackEffect", control =>
            {
                EditorSession.Box(control, "Value").Text = "2";
                ((ComboBox)control.FindName("comboBoxStatus")).SelectedItem = QuestNotesCommon.Enums.Statuses.Strength;
            });
            // Six effects are in the list now: condition, target, trigger, clear condition, damage
            // and knockback.
            Assert.Equal(6, effects.EffectDetails.Count);

            // Cancelling the effect window must add nothing.
            AppRunner.Press(effects.FindName("buttonAdd"));
            AppRunner.Press(AppRunner.Window<EffectDetailWindow>().FindName("CancelButton"));
            Assert.Equal(6, effects.EffectDetails.Count);

            // A chained effect shows under its parent; a double-click on the parent's label edits it in place.
            var parent = effects.EffectDetails[4];
            // EffectDetails[4] is the damage effect, the fifth one added; its tree item is
            // selected so buttonAddChild chains onto it.
            var item = (TreeViewItem)((TreeView)effects.FindName("treeViewExtendEffect")).ItemContainerGenerator.ContainerFromItem(parent);
            AppRunner.Click(item);
            AddEffect(effects, "KnockbackEffect", _ => { }, "buttonAddChild");
            // The chained effect's container comes from the parent's tree item; Single also
            // asserts that exactly one effect is chained.
            var chained = (TreeViewItem)item.ItemContainerGenerator.ContainerFromItem(parent.ChainedEffect.Single());
            Assert.Equal(parent.ChainedEffect[0].Header, EditorSession.Find<DoubleClickLabel>(chained).Content);
            var label = EditorSession.Find<DoubleClickLabel>(item);
            // A press with a click count of 2 counts as the double-click that opens the effect for
            // editing.
            EditorSession.Mouse(label, "MouseLeftButtonDown", clicks: 2);
            var edit = AppRunner.Window<EffectDetailWindow>();
            var value = EditorSession.Box(((EffectDetailControl)edit.FindName("effectDetailControl1")).EffectControl, "Value");
            // The editor opens with the damage value set when the effect was added.
            Assert.Equal("4", value.Text);
            value.Text = "5";
            EditorSession.Find<ComboBox>(((EffectDetailControl)edit.FindName("effectDetailControl1")).EffectControl, c => c.Name == "comboBoxDamageType").SelectedItem = questnotesWebSite.Enums.DamageType.Blow;
            AppRunner.Press(edit.FindName("OKButton"));
            // OK writes the edit back into the same parent object, so its Value reads 5 without a
            // reload, and the label's content follows the new header.
            Assert.Equal("5", parent.Value);
            Assert.Equal(parent.Header, label.Content);

            AppRunner.Press(editor.FindName("buttonSave"));
            var skill = EditorSession.Scenario.Skills.Single(s => s.Name == "Venom");
            var saved = SerializeUtility.DeserializeList<questnotesWebSite.ServiceReference1.EffectData>(skill.Effect);
            // The chained knockback adds no seventh top-level entry after the save.
            Assert.Equal(6, saved.Count);
            Assert.Contains("Poisoned", skill.Effect);
            // Value 5 picks out the edited damage effect. Its dice is unchanged, its type is the
            // edited Blow and its element is still Fire, and the type and element are stored as
            // XML elements in Tag.
            var damage = saved.Single(e => e.Value == "5");
            Assert.Equal("1", damage.ValueDice);
            Assert.Contains("<DamageType>Blow</DamageType>", damage.Tag);
            Assert.Contains("<ElementType>Fire</ElementType>", damage.Tag);
            // Only the top-level knockback has Value 2, because the chained one was added without
            // setup.
            Assert.Equal(QuestNotesCommon.Enums.Statuses.Strength, saved.Single(e => e.Value == "2").DependencyStatus);
            // The first saved effect is the condition effect; its Tag is a serialized Condition
            // holding the three-round period.
            Assert.Equal(3, SerializeUtility.Deserialize<questnotesWebSite.ServiceReference1.Condition>(saved[0].Tag).ConditionPeriod.Round);
            // The fourth saved effect is the clear-condition effect, whose Tag is its variable
            // text.
            Assert.Equal("Sleep", saved[3].Tag);
        }

        [Fact]
        public void ATypeChangeEffectOpenedAgainKeepsItsNewType()
        {
            EditorSession.EnterEditor("Cave");
            EditorSession.Choose("menuSkill");
            AppRunner.Press(((DatabaseControl)AppRunner.Window<DatabaseWindow>().FindName("itemDatabaseControl1")).FindName("buttonNewLocal"));
            var editor = (SkillManagerControl)AppRunner.Window<SkillEditChildWindow>().FindName("skillManagerControl1");
            ((TextBox)editor.FindName("textBoxName")).Text = "Glare";
            ((ComboBox)editor.FindName("comboBoxTiming")).SelectedItem = questnotesWebSite.ServiceReference1.SkillTimingType.Passive;
            var effects = (EffectManagerControl)editor.FindName("effectManagerControlUse");
            // The single effect is created with Cut and later reopened to be changed.
            AddEffect(effects, "StatusChangeTypeEffect", control => ((ComboBox)control.FindName("comboBoxType")).SelectedItem = questnotesWebSite.Enums.DamageType.Cut);
            var item = (TreeViewItem)((TreeView)effects.FindName("treeViewExtendEffect")).ItemContainerGenerator.ContainerFromItem(effects.EffectDetails[0]);
            AppRunner.Click(item);
            EditorSession.Mouse(EditorSession.Find<DoubleClickLabel>(item), "MouseLeftButtonDown", clicks: 2);
            var edit = AppRunner.Window<EffectDetailWindow>();
            var detail = (EffectDetailControl)edit.FindName("effectDetailControl1");
            // The reopened window builds its effect editor later, so the test waits for it before
            // touching it.
            Assert.True(AppRunner.RunUntil(() => detail.EffectControl != null));
            ((ComboBox)detail.EffectControl.FindName("comboBoxType")).SelectedItem = questnotesWebSite.Enums.DamageType.Blow;
            AppRunner.Press(edit.FindName("OKButton"));
            // The edited effect is handed back only in the window's Closed event, so the test
            // pumps until idle before saving.
            PluginHost.RunUntilIdle();
            AppRunner.Press(editor.FindName("buttonSave"));
            var saved = SerializeUtility.DeserializeList<questnotesWebSite.ServiceReference1.EffectData>(EditorSession.Scenario.Skills.Single(s => s.Name == "Glare").Effect);
            // The saved Tag must hold the type chosen on reopening, not the original Cut.
            Assert.Contains("<DamageType>Blow</DamageType>", saved[0].Tag);
        }
    }
}
