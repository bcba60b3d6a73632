/*
 * Editing control for ReplaceEffect; after loading its XAML it fills comboBoxReplaceType with
 * ReplaceType values through ItemCollectionBinder.BindWithLabeledEenumConverter.
 */
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
    /// <summary>
    /// ReplaceEffect の編集コントロールです。
    /// </summary>
    public partial class ReplaceEffectControl : EffectControlBase
    {
        public ReplaceEffectControl()
        {
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<questnotesWebSite.Effect.ReplaceType>(comboBoxReplaceType);
        }
    }
}
