/*
 * Effect editor control: after InitializeComponent creates the named combo boxes, it fills
 * comboBoxType with DamageType values and comboBoxElement with ElementType values through the
 * labeled-enum binder.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
    public partial class StatusChangeTypeEffectControl : EffectControlBase
    {
        public StatusChangeTypeEffectControl()
        {
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.DamageType>(comboBoxType);
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.ElementType>(comboBoxElement);
        }
    }
}
