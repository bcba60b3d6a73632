/*
 * Effect editor for damage reduction: after the XAML layout loads, its type combo box is filled
 * with the ReduceDamageType enum values through ItemCollectionBinder's labeled enum binding, which
 * needs comboBoxType to exist and so must follow InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Effect
{
	public partial class ReduceDamageEffectControl : EffectControlBase
	{
		public ReduceDamageEffectControl()
		{
            InitializeComponent();
            ItemCollectionBinder.BindWithLabeledEenumConverter<questnotesWebSite.Effect.ReduceDamageType>(comboBoxType);
            Loaded += new RoutedEventHandler(ReduceDamageEffectControl_Loaded);
		}

        void ReduceDamageEffectControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        public override void  DataReflect()
        {
 
        }
	}
}
