/*
 * Effect editor for effects that carry a value: once the XAML layout is built, the status combo
 * box is filled with the default status set through ItemCollectionBinder.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
    public partial class ValueEffectControl : EffectControlBase
    {
        public ValueEffectControl()
        {
            InitializeComponent();
            ItemCollectionBinder.AddStatus(comboBoxStatus.Items, ItemCollectionBinder.StatusGetType.Default);
        }
    }
}
