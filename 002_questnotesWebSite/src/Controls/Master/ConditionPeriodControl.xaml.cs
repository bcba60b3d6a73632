/*
 * Edits how long a condition lasts: not limited, limited by rounds, or ended by a recovery action.
 * The constructor fills the period, effect and status combo boxes. On Loaded, the stored
 * ConditionPeriod of the Condition in DataContext picks the period type. That selection fires the
 * SelectionChanged handler, which shows the matching panel and clears or initializes fields of the
 * stored period. Action data typed into the panel is written back only when SaveAction is called,
 * so the owner must call it before persisting the condition.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Master
{
    public partial class ConditionPeriodControl : UserControl
    {
        public ConditionPeriodControl()
        {
            InitializeComponent();
            setPeriodType();
            setEffectType();
            setCombobox();
            this.Loaded += new RoutedEventHandler(ConditionPeriodControl_Loaded);
        }

        void ConditionPeriodControl_Loaded(object sender, RoutedEventArgs e)
        {


            // With no Condition in DataContext the combo keeps the None entry chosen at
            // construction.
            if (ConditionPeriod != null)
            {

                // Round wins over a stored action: for example RoundDice 2 with Round null selects
                // Round, and the handler then sets Round to 0 and drops RecoverAction.
                if (ConditionPeriod.Round != null || ConditionPeriod.RoundDice != 0)
                {
                    comboBoxPeriodType.SelectedItem = ConditionPeriodType.Round;
                }
                else if (ConditionPeriod.RecoverAction != null)
                {
                    // SaveAction rebuilds the action from these fields.
                    textBoxAction.Text = ConditionPeriod.RecoverAction.Name;
                    numericUpDownValueAP.Value = ConditionPeriod.RecoverAction.AP;
                    comboBoxPeriodType.SelectedItem = ConditionPeriodType.Action;
                }
                else
                {
                    comboBoxPeriodType.SelectedItem = ConditionPeriodType.None;
                }
            }


        }

        /// <summary>
        /// 持続時間タイプの選択肢を作る
        /// </summary>
        private void setPeriodType()
        {
            comboBoxPeriodType.Items.Add(ConditionPeriodType.None);
            comboBoxPeriodType.Items.Add(ConditionPeriodType.Round);
            comboBoxPeriodType.Items.Add(ConditionPeriodType.Action);
            comboBoxPeriodType.SelectedIndex = 0;



        }

        /// <summary>
        /// Read from DataContext on every access, so it follows rebinding; null whenever
        /// DataContext is not a Condition, which is why each writer checks it.
        /// </summary>
        public Data.ConditionPeriod ConditionPeriod
        {
            get
            {
                var condition = this.DataContext as ServiceReference1.Condition;
                if (condition != null)
                {
                    return condition.ConditionPeriod;
                }
                return null;
            }
        }





        /// <summary>
        /// Fills the effect combo with nine entries and, unlike the other combos, selects none.
        /// </summary>
        private void setEffectType()
        {
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.None);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.Recover);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.RecoverSP);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.RecoverAP);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.RecoverWill);

            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.Damage);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.DamageSP);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.DamageAP);
            comboBoxEffectType.Items.Add(ServiceReference1.EffectType.DamageWill);
        }


        /// <summary>
        /// 行動を回復する場合に行動を保存する
        /// </summary>
        public void SaveAction()
        {
            if (comboBoxPeriodType.SelectedItem != null)
            {

                var ctype = (ConditionPeriodType)comboBoxPeriodType.SelectedItem;
                if (ctype == ConditionPeriodType.Action)
                {
                    var skill = new ServiceReference1.Skill();
                    // The cast drops any fraction, so 3.7 becomes 3.
                    skill.AP = (int)numericUpDownValueAP.Value;
                    skill.Name = textBoxAction.Text;


                    // A new Skill replaces any earlier one on each call; without a Condition in
                    // DataContext the built skill is discarded.
                    if (ConditionPeriod != null)
                    {
                        ConditionPeriod.RecoverAction = skill;
                    }

                }
            }
        }


        /// <summary>
        /// ステイタスの初期状態なので、これは仮代入です
        /// </summary>
        private void setCombobox()
        {
            // Lists statuses of the Default kind and selects the first as the starting value.
            Utility.ItemCollectionBinder.AddStatus(comboBoxStatus.Items, Utility.ItemCollectionBinder.StatusGetType.Default);
            comboBoxStatus.SelectedIndex = 0;

        }





        /// <summary>
        /// ラウンドと行動の覧を隠しています
        /// </summary>
        private void changeVisible()
        {
            // Both panels start hidden so the handler can reveal at most one; None leaves both
            // hidden.
            stackPaneRound.Visibility = Visibility.Collapsed;
            stackPaneAction.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 継続時間のコンボボックスで次の値になったときのコードたち。
        /// 行動時間の場合、何秒間持続するか持続時間を指定したりとかに使ってください
        /// </summary>
        private void comboBoxPeriodType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Also runs when Loaded changes SelectedItem, so the stored period is adjusted as soon
            // as it is shown.
            if (comboBoxPeriodType.SelectedItem != null)
            {
                changeVisible();
                ConditionPeriodType ctype = (ConditionPeriodType)comboBoxPeriodType.SelectedItem;
                //回数制限なし
                if (ctype == ConditionPeriodType.None)
                {
                    if (ConditionPeriod != null)
                    {
                        // Not limited means no round count; a stored RecoverAction is left as it
                        // is.
                        ConditionPeriod.Round = null;
                    }
                }

                    //行動値制限
                else if (ctype == ConditionPeriodType.Action)
                {
                    stackPaneAction.Visibility = Visibility.Visible;
                    if (ConditionPeriod != null)
                    {
                        // Clearing Round keeps Loaded from choosing Round next time, unless
                        // RoundDice is non-zero.
                        ConditionPeriod.Round = null;
                    }
                }

                    //ラウンド制限
                else if (ctype == ConditionPeriodType.Round)
                {
                    stackPaneRound.Visibility = Visibility.Visible;



                    if (ConditionPeriod != null)
                    {
                        // Round mode drops any recovery action and sets the round count to 0 when none is stored.
                        ConditionPeriod.RecoverAction = null;
                        if (ConditionPeriod.Round == null)
                        {
                            ConditionPeriod.Round = 0;
                        }
                    }
                }
            }
        }



    }
}
