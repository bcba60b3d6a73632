/*
 * Effect editor that builds its layout and then fills the damage-type and element-type combo boxes
 * from their enums through ItemCollectionBinder.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect {
    /// <summary>
    /// 要素値操作エフェクト
    /// </summary>
    public partial class ElementalValueEffectControl : EffectControlBase {
        public ElementalValueEffectControl() {
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.DamageType>(comboBoxDamageType);
            ItemCollectionBinder.BindWithLabeledEenumConverter<Enums.ElementType>(comboBoxElementType);
        }
    }
}
