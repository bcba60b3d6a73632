/*
 * Exposes a characteristic value as the position of the sliderValue slider; reading and writing
 * Value go straight to the slider, so nothing is stored here.
 */
using System.Windows.Controls;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// 性格の値をスライダーで設定する
    /// </summary>
    public partial class CreatingCharacteristicControl : UserControl
    {
        public double Value
        {
            get { return sliderValue.Value; }
            set { sliderValue.Value = value; }
        }

        public CreatingCharacteristicControl()
        {
            InitializeComponent();
        }
    }
}
