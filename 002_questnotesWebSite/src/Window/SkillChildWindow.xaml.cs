/*
 * Shows the current character's skills in a floating window, filtered by a class combo box and
 * three timing check boxes, and lets the player use a skill or raise its level. On load the combo
 * box gets the skills' class names and the list handlers are wired. Refresh then rebuilds the list
 * through AddSkill, and CheckLevelUp shows level-up buttons when CP allows it. A level-up click
 * either sends an async server request or opens SkillLevelupChildWindow, depending on level and
 * timing type. DeleteSkill and LevelUpSkill find one displayed item by CharacterSkill.Id, and the
 * skill data comes from Manager.UserDataManager.UsingCharacter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using questnotesWebSite.Extend;

namespace questnotesWebSite.Window
{
    public partial class SkillChildWindow : FloatableWindow
    {
        public SkillChildWindow()
        {
            this.InitializeComponent();

            // Filling the combo box and list waits for the Loaded event rather than running in the
            // constructor.
            this.Loaded += new RoutedEventHandler(SkillChildWindow_Loaded);
            this.HasMinimazeButton = true;
            this.Name = "SkillChildWindow";
            
        }
        private void SkillChildWindow_Loaded(object sender,RoutedEventArgs e)
        {
            //スキルコンボボックス
            IEnumerable<String> skillKeys = Manager.UserDataManager.UsingCharacter.CharacterBase.CharacterSkill.GroupBy(p => p.Skill.RequireClass)
                      .Select(p => p.Key);
            // GroupBy yields one key per distinct RequireClass, so each class name is added once,
            // and null or empty names are skipped. Refresh treats indexes 0 and 1 specially and
            // matches any other index by its text, so these names must come after those first two
            // entries.
            foreach (string skillKey in skillKeys)
            {
                if (!string.IsNullOrEmpty(skillKey))
                {
                    comboBoxType.Items.Add(skillKey);
                }
            }

            //リストボックスのハンドラを登録
            listBoxSkill.SelectionChanged += new SelectionChangedEventHandler(listBoxSkill_SelectionChanged);
            listBoxSkill.DoubleClick += new MouseButtonEventHandler(listBoxSkill_DoubleClieck);
            //是れまで所持してゐるスキルを登録
            this.Refresh();
            //起動時ＣＰが足りるかを検査する。
            CheckLevelUp();
        }
        //アイテムのダブルクリックで起動する。
        private void listBoxSkill_DoubleClieck(object sender, MouseButtonEventArgs e)
        {
            // Marks the double click as handled so it is not processed further once the skill is
            // used.
            e.Handled = true;
            if (listBoxSkill.SelectedItem != null)
            {
                ServiceReference1.CharacterSkill skill = listBoxSkill.SelectedItem.SkillViewControl.CharacterSkill;
                skill.UseSkill(Manager.UserDataManager.UsingCharacter.Id);
            }
        }
        //レベルアップボタンの表示を変更する
        public void ChangeVisiblityChangeStatus(Visibility visiblity)
        {
            // Every item first gets the given visibility. When it is Visible, CheckLevelUp runs
            // once per item and may collapse buttons again when CP is short. Items at max level,
            // or without IsEnableUserLevelup, keep the value set here.
            foreach (Controls.SkillViewItem skillViewControlItem in listBoxSkill.Items)
            {
                skillViewControlItem.SkillViewControl.VisiblityLevelUpButton = visiblity;
                if (visiblity == Visibility.Visible)
                {//表示する場合はＣＰで判断させる
                    CheckLevelUp();
                }
            }
        }
        //ＣＰが足りてゐるかを検査する
        public void CheckLevelUp()
        {
            Visibility viblity = Visibility.Visible;
            // Three CP is the threshold: with CP 2 the buttons are collapsed, and with CP 3 they
            // are shown.
            if (Manager.UserDataManager.UsingCharacter.PlayerCharacter.CP < 3)
            {
                viblity = Visibility.Collapsed;
            }
            foreach (Controls.SkillViewItem skillViewControlItem in listBoxSkill.Items)
            {

                // Only skills below MaxLevel that allow user level-up are changed; all other
                // buttons keep their current visibility.
                if (skillViewControlItem.SkillViewControl.CharacterSkill.Level != skillViewControlItem.SkillViewControl.Skill.MaxLevel)
                {
                    if (skillViewControlItem.SkillViewControl.Skill.IsEnableUserLevelup)
                    {
                        skillViewControlItem.SkillViewControl.VisiblityLevelUpButton = viblity;
                    }
                }
            }
        }
        //スキルを追加する
        public void AddSkill(ServiceReference1.CharacterSkill skill)
        {
            //スキルコントロールを作る
            Controls.SkillViewItem skillViewItem = new Controls.SkillViewItem(skill);
            //表示を繰り下げ
            skillViewItem.SkillViewControl.VisiblityLevelUpButton = Visibility.Collapsed;
            //レベルボタンをクリックされた時の反応を追加
            skillViewItem.SkillViewControl.ClickLevelUp += new EventHandler(SkillViewControl_ClickLevelUp);
            // The button starts collapsed and is only re-evaluated outside a scenario, so during a
            // scenario new items never show a level-up button. Refresh calls this for each skill,
            // so CheckLevelUp runs once per added item.
            this.listBoxSkill.Items.Add(skillViewItem);
            //シナリオ外の場合はレベルアップの判定を行う
            if (string.IsNullOrEmpty(Manager.UserDataManager.UsingCharacter.PlayerCharacter.CurrentScenarioId))
            {
                this.CheckLevelUp();
            }
        }
        //スキルがレベルアップをする
        private void SkillViewControl_ClickLevelUp(object sender, EventArgs e)
        {
            // Branch order decides the request. Level 0 always sends None, whatever the timing.
            // Passive skills send Value. The last level before MaxLevel opens the setting window.
            // Reaction skills send Value, and any other case opens the window. For example, with
            // MaxLevel 5, a reaction skill at level 4 opens the window, while at level 2 it sends
            // Value.
            Controls.SkillViewControl control = sender as Controls.SkillViewControl;
            if (control.Level == 0)
            {//初回は無
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.CharacterSkillLevelUpAsync(Manager.UserDataManager.UserToken, control.Skill.Id, ServiceReference1.SkillLevelupType.None);
                },false);
            }else if (control.Skill.SkillTimingType == ServiceReference1.SkillTimingType.Passive)
            {//パッシブスキルの場合　
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.CharacterSkillLevelUpAsync(Manager.UserDataManager.UserToken, control.Skill.Id, ServiceReference1.SkillLevelupType.Value);
                }, false);
            }
            else if (control.Level == control.Skill.MaxLevel - 1)
            {//タイム設定を行う
                // The child window is given the item's CharacterSkill before it is shown, so it
                // can work on that skill.
                SkillLevelupChildWindow childWindow = new SkillLevelupChildWindow();
                childWindow.CharacterSkill= control.CharacterSkill;
                Manager.WindowManager.ShowFloatbleWindow(childWindow, Manager.WindowPositionHorizontal.None, Manager.WindowPositionVertical.None, null);
            }
            else if (control.Skill.SkillTimingType == ServiceReference1.SkillTimingType.Reaction)
            {//リアクションは自動で数値を上げる
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.CharacterSkillLevelUpAsync(Manager.UserDataManager.UserToken, control.Skill.Id, ServiceReference1.SkillLevelupType.Value);
                }, false);

            }
            else
            {//数値設定を行う
                SkillLevelupChildWindow childWindow = new SkillLevelupChildWindow();
                childWindow.CharacterSkill= control.CharacterSkill;
                Manager.WindowManager.ShowFloatbleWindow(childWindow, Manager.WindowPositionHorizontal.None, Manager.WindowPositionVertical.None, null);
            }
        }
        //スキルを削除する
        public void DeleteSkill(string skillId)
        {
            // Only the first item with a matching Id is removed; if the skill is filtered out of
            // the list, nothing changes.
            Controls.SkillViewItem deleteTarget = listBoxSkill.Items.Cast<Controls.SkillViewItem>().Where(p => p.SkillViewControl.CharacterSkill.Id == skillId).FirstOrDefault();
            if (deleteTarget != null)
            {
                this.listBoxSkill.Items.Remove(deleteTarget);
            }
        }
        public void LevelUpSkill(ServiceReference1.CharacterSkill skill)
        {
            // Updates the displayed item in place with the server's skill object and level; a
            // skill not in the current list is ignored.
            Controls.SkillViewItem skillItem = listBoxSkill.Items.Cast<Controls.SkillViewItem>().Where(p => p.SkillViewControl.CharacterSkill.Id == skill.Id).FirstOrDefault();
            if (skillItem != null)
            {
               skillItem.SkillViewControl.CharacterSkill=skill;
               skillItem.SkillViewControl.Level=skill.Level;
            }
        }
        //使用ボタンをクリックした時の挙動
        private void buttonUse_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxSkill.SelectedItem != null)
            {
                // Uses the same path as the double-click handler, with the current character's Id.
                ServiceReference1.CharacterSkill skill = listBoxSkill.SelectedItem.SkillViewControl.CharacterSkill;
                skill.UseSkill(Manager.UserDataManager.UsingCharacter.Id);
            }
        }
        //カテゴリーが変更された時の挙動
        private void comboBoxType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Refresh();
        }
        //一覧を更新する
        public override void Refresh()
        {
            // Guards against calls made before listBoxSkill is assigned, since selection and check
            // events can fire while the window is being built.
            if (listBoxSkill != null)
            {
                this.listBoxSkill.Items.Clear();
                // Skills flagged IsTempDelete never appear, whatever the filters say.
                IEnumerable<ServiceReference1.CharacterSkill> skills = Manager.UserDataManager.UsingCharacter.CharacterBase.CharacterSkill.Where(p=>!p.IsTempDelete);
                

                if (comboBoxType.SelectedIndex == 0)
                {//すべてのケース
                }else if (comboBoxType.SelectedIndex == 1)
                {//基礎スキルだけ表示する
                    skills = skills.Where(p=>p.Skill.SkillType == ServiceReference1.SkillType.Base).ToObservableCollection();
                }
                else
                {//指定された物
                    // Compares RequireClass with the selected combo text, which is one of the
                    // class names added on load.
                    skills = skills.Where(p => p.Skill.RequireClass == comboBoxType.SelectedItem.ToString()).ToObservableCollection();
                }
                // IsChecked != true excludes the timing type both when the box is unchecked and
                // when it is indeterminate (null).
                if (checkBoxActive.IsChecked != true)
                {//アクティブスキルを外す場合
                    skills = skills.Where(p => !(p.Skill.SkillTimingType == ServiceReference1.SkillTimingType.Action)).ToObservableCollection();
                }
                if (checkBoxReaction.IsChecked != true)
                {//リアクションを外す場合
                    skills = skills.Where(p => !(p.Skill.SkillTimingType == ServiceReference1.SkillTimingType.Reaction)).ToObservableCollection();
                }
                if (checkBoxPassive.IsChecked != true)
                {//パッシブを外す場合
                    skills = skills.Where(p => !(p.Skill.SkillTimingType == ServiceReference1.SkillTimingType.Passive)).ToObservableCollection();
                }
                // Every skill goes through AddSkill, so each item gets its level-up handler and
                // starting button state.
                foreach (ServiceReference1.CharacterSkill skill in skills)
                {
                    AddSkill(skill);
                }
            }
        }
        //検索条件を変更した時の反応
        private void checkBox_Checked(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void checkBox_Unchecked(object sender, RoutedEventArgs e)
        {
            Refresh();
        }
        //選択中のアイテム
        void listBoxSkill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection, the use button keeps its previous enabled state.
            Controls.SkillViewItem item = listBoxSkill.SelectedItem;
            if (item != null)
            {
                TacticsWindowMode mode = MainPage.GetMainViewControl().TacticsWindow.Mode;
                // In Reaction mode the button is always disabled. Outside it, only a Reaction
                // skill with AP of 100 or more after round 0 is disabled. For example, a reaction
                // skill with AP 120 is disabled in round 2 but enabled in round 0.
                if (item.SkillViewControl.Skill.SkillTimingType!=ServiceReference1.SkillTimingType.Action&&
                   (item.SkillViewControl.Skill.AP < 100 || MainPage.GetMainViewControl().TacticsWindow.Round == 0)&&mode!=TacticsWindowMode.Reaction)
                {
                    this.buttonUse.IsEnabled = true;
                }
                else if (item.SkillViewControl.Skill.SkillTimingType != ServiceReference1.SkillTimingType.Reaction &&
                    mode != TacticsWindowMode.Reaction)
                {
                    this.buttonUse.IsEnabled = true;
                }
                else
                {
                    this.buttonUse.IsEnabled = false;
                }
            }
        }

        private void checkBox_MouseEnter(object sender, MouseEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // The check box label is inserted into the help text, so each box names its own timing
            // type.
            Controls.MainViewControl.SetHelpText(string.Format("{0}スキルを一覧に表示するかを変更できます。", checkBox.Content.ToString()));
        }

        private void comboBoxType_MouseEnter(object sender, MouseEventArgs e)
        {
            Controls.MainViewControl.SetHelpText("スキルを種類別に表示できます。");
        }

        private void ScrollViewer_MouseEnter(object sender, MouseEventArgs e)
        {
            // Each MouseEnter handler replaces the shared help text on MainViewControl.
            Controls.MainViewControl.SetHelpText("右クリックでスキルの詳細を表示できます。");
            
            
        }
    }
}
