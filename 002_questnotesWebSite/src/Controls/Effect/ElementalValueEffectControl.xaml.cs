using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.Effect {
    /// <summary>
    /// 要素値操作エフェクト
    /// </summary>
    public partial class ElementalValueEffectControl : EffectControlBase {
        /// <summary>
        /// The XAML holds only an empty grid, so nothing more is built here.
        /// </summary>
        public ElementalValueEffectControl() {
            InitializeComponent();
        }
    }
}
