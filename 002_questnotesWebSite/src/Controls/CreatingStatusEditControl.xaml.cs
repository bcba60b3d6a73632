/*
 * Shows one character status value, chosen by StatusType, with up and down buttons that step it
 * between MinValue and MaxValue. Refresh, run on Loaded, picks the label, help text and
 * DataContext paths for the status, then binds the value and its revision bonus. Each step raises
 * Up or Down, changes Value and recomputes the Next and Before figures shown beside the buttons.
 * Hovering the control sends its help text to the main view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using QuestNotesCommon.Enums;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;
using System.ComponentModel;

namespace questnotesWebSite.Controls
{
    public partial class CreatingStatusEditControl : UserControl, INotifyPropertyChanged
    {
        #region 宣言

        /// <summary>
        /// Must be set before the control loads, because Refresh reads it to pick the bindings.
        /// None, or any value not handled there, leaves Value unbound.
        /// </summary>
        public Statuses StatusType { get; set; }

        /// <summary>
        /// Raised before Value changes, so handlers still see the old value.
        /// </summary>
        public event EventHandler Up;
        public event EventHandler Down;

        #endregion

        #region コンストラクタ

        public CreatingStatusEditControl()
        {
            InitializeComponent();

            // These defaults apply until Refresh binds Value to the DataContext. After that, the
            // bound source supplies the value.
            Value = 10;
            MinValue = 6;
            MaxValue = 16;
            CheckValue();

            this.Loaded += new RoutedEventHandler(CreatingStatusEditControl_Loaded);
        }

        #endregion

        #region 依存プロパティ

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(CreatingStatusEditControl), null);
        public int Value
        {
            get
            {
                // The setter below sets the text directly, but bindings write to ValueProperty
                // without passing through it. After Refresh, textblockValue is kept current by its
                // own binding instead.
                return (int)this.GetValue(ValueProperty);
            }
            set
            {
                this.SetValue(ValueProperty, value);
                this.NotifyPropertyChanged("Value");

                textblockValue.Text = value.ToString();
            }
        }

        public static readonly DependencyProperty ValueRevisionProperty = DependencyProperty.Register("ValueRevision", typeof(int), typeof(CreatingStatusEditControl), null); 
        public int ValueRevision
        {
            get
            {
                return (int)this.GetValue(ValueRevisionProperty);
            }
            set
            {
                this.SetValue(ValueRevisionProperty, value);
                this.NotifyPropertyChanged("ValueRevision");

                // A zero revision shows as blank rather than "0".
                if (value == 0)
                    this.textBlockBonus.Text = "";
                else
                    this.textBlockBonus.Text = value.ToString();
            }
        }

        /// <summary>
        /// Cached figures computed by CheckValue; each setter also writes the number into its text
        /// block.
        /// </summary>
        private int nextValue;
        private int beforeValue;

        /// <summary>
        /// Plain bounds used only by the step buttons to disable themselves; Value itself is not
        /// clamped.
        /// </summary>
        public int MaxValue { get; set; }
        public int MinValue { get; set; }

        public int NextValue
        {
            get
            {
                return nextValue;
            }
            set
            {
                nextValue = value;
                this.textblockNext.Text = nextValue.ToString();
            }
        }

        public int BeforeValue
        {
            get
            {
                return beforeValue;
            }
            set
            {
                beforeValue = value;
                this.textblockBefore.Text = beforeValue.ToString();
            }
        }

        public string HelpText { get; set; }

        public string ColumName
        {
            get
            {
                return textblockName.Text;
            }
            set
            {
                textblockName.Text = value;
            }
        }

        public bool IsEnabledDown
        {
            get
            {
                return buttonDown.IsEnabled;
            }
            set
            {
                this.buttonDown.IsEnabled = value;
            }
        }

        public bool IsEnabledUp
        {
            get
            {
                return buttonUp.IsEnabled;
            }
            set
            {
                this.buttonUp.IsEnabled = value;
            }
        }

        /// <summary>
        /// The getter reports only the button, while the setter also hides or shows the Before text
        /// beside it.
        /// </summary>
        public Visibility VisibleDown
        {
            get
            {
                return buttonDown.Visibility;
            }
            set
            {
                this.textblockBefore.Visibility = value;
                this.buttonDown.Visibility = value;
            }
        }

        public Visibility VisibleUp
        {
            get
            {
                return buttonUp.Visibility;
            }
            set
            {
                this.buttonUp.Visibility = value;
                this.textblockNext.Visibility = value;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Bindings use paths with no Source, so the DataContext must expose CharacterBase with the
        /// six status properties and matching Revision properties.
        /// </summary>
        public void Refresh()
        {
            Binding valueBinding = null;
            Binding valueBindingRevision = null;

            if (StatusType == Statuses.Strength)
            {
                ColumName = "筋力/Strength";
                HelpText = "力や強さを表します。重いものを持ち上げたり、攻撃力に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Strength");
                valueBindingRevision = new Binding("StrengthRevision");
            }

            if (StatusType == Statuses.Intelligence)
            {
                ColumName = "知力/Intelligence";
                HelpText = "知性の高さを表します。物事への知識を持っているかや、魔法攻撃力に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Intelligence");
                valueBindingRevision = new Binding("IntelligenceRevision");
            }

            if (StatusType == Statuses.Dexterity)
            {
                ColumName = "器用/Dexterity";
                HelpText = "器用さを表します。精密な作業や、命中判定に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Dexterity");
                valueBindingRevision = new Binding("DexterityRevision");
            }

            if (StatusType == Statuses.Agility)
            {
                ColumName = "敏捷/Agility";
                HelpText = "運動能力を表します。すばやい動作や、回避判定に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Agility");
                valueBindingRevision = new Binding("AgilityRevision");
            }

            if (StatusType == Statuses.Constitution)
            {
                ColumName = "体力/Constitution";
                HelpText = "体の頑強さを表します。衝撃に耐えたり、防御力に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Constitution");
                valueBindingRevision = new Binding("ConstitutionRevision");
            }

            if (StatusType == Statuses.Sense)
            {
                ColumName = "感覚/Sense";
                HelpText = "感覚の鋭さを表します。違和感を発見したり、魔法防御力に使用する能力値です。";
                valueBinding = new Binding("CharacterBase.Sense");
                valueBindingRevision = new Binding("SenseRevision");
            }

            // Every handled status sets both bindings together, so checking one is enough.
            if (valueBinding != null)
            {
                // With TwoWay mode, changes made by the buttons through Value are pushed back to
                // the CharacterBase property in the DataContext.
                valueBinding.Mode = BindingMode.TwoWay;
                textblockValue.SetBinding(TextBlock.TextProperty, valueBinding);
                this.SetBinding(ValueProperty, valueBinding);

                // The same Binding instance, converter included, is used for both the bonus text
                // and ValueRevisionProperty.
                valueBindingRevision.Converter = new SignValueConverter();
                textBlockBonus.SetBinding(TextBlock.TextProperty, valueBindingRevision);
                this.SetBinding(ValueRevisionProperty, valueBindingRevision);
            }

            // Recomputed here because binding may have replaced the constructor's default Value.
            CheckValue();
        }

        void CreatingStatusEditControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        protected virtual void OnUp(RoutedEventArgs e)
        {
            if (this.Up != null)
                this.Up(this, e);
        }

        protected virtual void OnDown(RoutedEventArgs e)
        {
            if (this.Down != null)
                this.Down(this, e);
        }

        #endregion

        #region イベント

        private void buttonUp_Click(object sender, RoutedEventArgs e)
        {
            this.OnUp(e);
            Value++;
            // The check is exact equality, so the button is disabled when a step lands on
            // MaxValue. Any step up re-enables the down button.
            if (Value == MaxValue)
                this.buttonUp.IsEnabled = false;

            this.buttonDown.IsEnabled = true;
            CheckValue();
        }

        private void buttonDown_Click(object sender, RoutedEventArgs e)
        {
            this.OnDown(e);
            Value--;
            // Same as buttonUp_Click in the other direction: reaching MinValue disables down, and
            // up is re-enabled.
            if (Value == MinValue)
                this.buttonDown.IsEnabled = false;

            this.buttonUp.IsEnabled = true;
            CheckValue();
        }

        /// <summary>
        /// Integer division truncates toward zero. For Value 10, Next = 10 / -20 - 2 = 0 - 2 = -2
        /// and Before = 9 / 20 + 2 = 0 + 2 = 2. Both stay at -2 and 2 across the default 6 to 16
        /// range. At Value 21 they become 21 / -20 - 2 = -3 and 20 / 20 + 2 = 3.
        /// </summary>
        private void CheckValue()
        {
            NextValue = ((Value) / -20) - 2;

            BeforeValue = ((Value - 1) / 20) + 2;
        }

        #endregion

        #region POに関するメソッド

        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            // HelpText is empty until Refresh has matched a status.
            MainViewControl.SetHelpText(this.HelpText);
        }
    }
}
