/*
 * A ValueEffectControl whose status combo box is filled, after the XAML layout loads, with the
 * statuses ItemCollectionBinder offers for the StatusChange kind.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
	public partial class StatusEffectControl : ValueEffectControl
	{
		public StatusEffectControl()
		{
            // 利用可能なステータスの初期化
            InitializeComponent();
            ItemCollectionBinder.AddStatus(comboBoxStatus.Items, ItemCollectionBinder.StatusGetType.StatusChange);   
		}
	}
}
