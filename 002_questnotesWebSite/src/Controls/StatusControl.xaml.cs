/*
 * Displays one character status as a label, an optional dice value and a signed bonus, with help
 * text passed on when the mouse enters. The Status property picks which of nine stats the control
 * shows and must be set before the Loaded event, because the Loaded handler uses it to choose the
 * label, the help text and bindings to RevisionData paths of the DataContext. Each binding drives
 * both a text block and one of the two dependency properties, ValueDice and Value, so the visible
 * text and the properties follow the same source. Direct assignments through the CLR setters also
 * raise PropertyChanged through a lock-free handler field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using questnotesWebSite.Utility;
using System.Windows.Data;
using QuestNotesCommon.Enums;

namespace questnotesWebSite.Controls
{
    public partial class StatusControl : UserControl, INotifyPropertyChanged
    {   
        public StatusControl()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(StatusControl_Loaded);
        }

        /// <summary>
        /// Set only by the Loaded handler here; it stays null until then, or when Status matches no
        /// branch, and it is what the mouse-enter handler passes on.
        /// </summary>
        private String helpText;
        public String HelpText
        {
            get { return this.helpText; }
            set { this.helpText = value; }
        }

        /// <summary>
        /// The label lives only in the name text block, so reading returns whatever that block
        /// currently shows.
        /// </summary>
        public String ColumName
        {
            get { return this.textBlockName.Text; }
            set { this.textBlockName.Text = value; }
        }



        /// <summary>
        /// Dice and bonus bindings start null, so stats with no dice value (Speed, Range, Def,
        /// Mdef) leave the dice text block unbound, and a Status outside these nine leaves label,
        /// help text and both blocks untouched. For example, Status Hit yields the label "HIT:",
        /// the dice text bound to RevisionData.HitDice and the bonus bound to RevisionData.Hit.
        /// </summary>
        void StatusControl_Loaded(object sender, RoutedEventArgs e)
        {
            Binding diceBinding = null;
            Binding bonusBinding = null;

            if (this.Status == Statuses.Atk)
            {
                this.ColumName = "ATK:";
                this.HelpText = "物理攻撃力を表します。";

                // No Source is set, so the path resolves against the DataContext the control
                // inherits.
                diceBinding = new Binding("RevisionData.AtkDice");
                diceBinding.Converter = new DiceValueConverter();
                bonusBinding = new Binding("RevisionData.Atk");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Matk)
            {
                this.ColumName = "MATK:";
                this.HelpText = "魔法攻撃力を表します。";

                diceBinding = new Binding("RevisionData.MatkDice");
                diceBinding.Converter = new DiceValueConverter();
                bonusBinding = new Binding("RevisionData.Matk");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Flee)
            {
                this.ColumName = "FLEE:";
                this.HelpText = "回避を表します。";


                diceBinding = new Binding("RevisionData.FleeDice");
                diceBinding.Converter = new DiceValueConverter();
                bonusBinding = new Binding("RevisionData.Flee");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Hit)
            {
                this.ColumName = "HIT:";
                this.HelpText = "命中を表します。";

                diceBinding = new Binding("RevisionData.HitDice");
                diceBinding.Converter = new DiceValueConverter();
                bonusBinding = new Binding("RevisionData.Hit");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Speed)
            {
                this.ColumName = "SPEED:";
                this.HelpText = "行動の速さを表します。";

                bonusBinding = new Binding("RevisionData.Speed");
                bonusBinding.Converter = new SignValueConverter();
            }

            else if (this.Status == Statuses.Resist)
            {
                this.ColumName = "RESIST:";
                this.HelpText = "抵抗力の高さを表します。";

                diceBinding = new Binding("RevisionData.ResistDice");
                diceBinding.Converter = new DiceValueConverter();
                bonusBinding = new Binding("RevisionData.Resist");
                bonusBinding.Converter = new SignValueConverter();
            }

            else if (this.Status == Statuses.Range)
            {
                this.ColumName = "RANGE:";
                this.HelpText = "物理攻撃の範囲を表します。";

                bonusBinding = new Binding("RevisionData.Range");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Def)
            {
                this.ColumName = "DEF:";
                this.HelpText = "物理防御力を表します。";


                bonusBinding = new Binding("RevisionData.Def");
                bonusBinding.Converter = new SignValueConverter();
            }
            else if (this.Status == Statuses.Mdef)
            {
                this.ColumName = "MDEF:";
                this.HelpText = "魔法防御力を表します。";

                bonusBinding = new Binding("RevisionData.Mdef");
                bonusBinding.Converter = new SignValueConverter();
            }

            // The same binding feeds the visible text and the ValueDice property, so code reading
            // ValueDice gets the bound value rather than text parsed back.
            if (diceBinding != null)
            {
                textblockValue.SetBinding(TextBlock.TextProperty, diceBinding);
                this.SetBinding(ValueDiceProperty, diceBinding);
            }

            if (bonusBinding != null)
            {
                textblockBonus.SetBinding(TextBlock.TextProperty, bonusBinding);
                this.SetBinding(ValueProperty, bonusBinding);
            }
        }

        /// <summary>
        /// Backing delegate for PropertyChanged, replaced only through the compare-and-swap loops
        /// below.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler _origHandler = this.propertyChanged;

                PropertyChangedEventHandler _assumed;

                // Combines the handler into a snapshot and publishes it only if the field still
                // equals that snapshot; if another thread changed it meanwhile, CompareExchange
                // returns the newer delegate and the loop retries with it, so no concurrent
                // subscription is lost. With no subscribers, Combine(null, value) yields value
                // itself.
                do
                {
                    _assumed = _origHandler;

                    PropertyChangedEventHandler _newHandler
                        = (PropertyChangedEventHandler)System.Delegate.Combine(_assumed, value);

                    _origHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, _newHandler, _assumed);
                } while (_origHandler != _assumed);
            }

            remove
            {
                PropertyChangedEventHandler _origHandler = this.propertyChanged;

                PropertyChangedEventHandler _assumed;

                // Same retry pattern as add; removing a handler that was never subscribed leaves
                // the delegate unchanged and finishes in one pass.
                do
                {
                    _assumed = _origHandler;
                    PropertyChangedEventHandler _newHandler
                        = (PropertyChangedEventHandler)System.Delegate.Remove(_assumed, value);

                    _origHandler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, _newHandler, _assumed);
                } while (_origHandler != _assumed);
             }
        }

        /// <summary>
        /// Raises PropertyChanged for the given name only when at least one handler is attached.
        /// </summary>
        public void NotifyPropertyChanged(String propertyName)
        {
            if (propertyChanged != null)
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(StatusControl), StatusControl.metaData);
        public static PropertyMetadata metaData = new PropertyMetadata(new PropertyChangedCallback(StatusControl.OnPropertyChangedCallback));

        private Statuses status;
        public Statuses Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        private Statuses statusType;
        public Statuses StatusType
        {
            get { return this.statusType; }
            set { this.statusType = value; }
        }

        /// <summary>
        /// Bindings and SetValue update the dependency property without going through this setter,
        /// so the notification and text assignment here run only when code assigns Value directly.
        /// </summary>
        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set
            {
                SetValue(ValueProperty, value);
                this.NotifyPropertyChanged("Value");
                this.textblockBonus.Text = value.ToString();
            }
        }

        private static void OnPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
     
        }

        public static readonly DependencyProperty ValueDiceProperty = DependencyProperty.Register("ValueDice", typeof(int), typeof(StatusControl), StatusControl.metaData);

        /// <summary>
        /// As with Value, only direct assignment raises the notification and rewrites the dice text
        /// block.
        /// </summary>
        public int ValueDice
        {
            get { return (int)GetValue(ValueDiceProperty); }
            set
            {
                SetValue(ValueDiceProperty, value);
                this.NotifyPropertyChanged("ValueDice");
                this.textblockValue.Text = value.ToString();
            }
        }

        /// <summary>
        /// HelpText is null here if Loaded has not yet run.
        /// </summary>
        private void StackPanel_MouseEnter(object sender, MouseEventArgs e)
        {
            MainViewControl.SetHelpText(this.HelpText);
        }
    }
}
