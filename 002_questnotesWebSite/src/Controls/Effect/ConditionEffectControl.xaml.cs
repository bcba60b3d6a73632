/*
 * Editor control for a condition effect. The constructor builds the XAML layout and fills the type
 * combo box with ConditionType values through a labeled-enum converter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
    public partial class ConditionEffectControl : EffectControlBase 
    {
        public ConditionEffectControl()
        {
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.ConditionType>(this.comboBoxType);
            this.Loaded += ConditionEffectControl_Loaded;
        }

        void ConditionEffectControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public override void DataReflect()
        {
        }
    }
}
