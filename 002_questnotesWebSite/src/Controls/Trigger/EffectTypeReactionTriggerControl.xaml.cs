/*
 * Trigger editor control: once its XAML content exists, it fills three combo boxes with CanType
 * values through the labeled-enum binder and has AddEffectType fill the effect-type box. Its
 * Loaded handler is empty.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Utility;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class EffectTypeReactionTriggerControl : TriggerControlBase
    {  
        public EffectTypeReactionTriggerControl()
        {
            InitializeComponent();

            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.CanType>(comboBoxIsDodgeable);
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.CanType>(comboBoxIsResistable);
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.CanType>(comboBoxIsSpell);

            // Unlike the three boxes above, this one is filled by adding entries straight into its
            // Items collection rather than through the binder.
            ItemCollectionBinder.AddEffectType(comboBoxType.Items);

            this.Loaded += new System.Windows.RoutedEventHandler(EffectTypeReactionTriggerControl_Loaded);
        }

        void EffectTypeReactionTriggerControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
           
        }
        
    }
}
