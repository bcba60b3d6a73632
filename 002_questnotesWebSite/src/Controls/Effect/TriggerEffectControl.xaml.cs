/*
 * Edits a TriggerEffect. On load, its trigger is handed to the embedded trigger manager control,
 * and DataReflect writes the control's trigger back. EditableDataPreview must already hold a
 * TriggerEffect when the control loads.
 */
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Effect;
using questnotesWebSite.Data.Trigger;
namespace questnotesWebSite.Controls.Effect
{
	public partial class TriggerEffectControl : EffectControlBase
	{
		public TriggerEffectControl()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(TriggerEffectControl_Loaded);

		}

		void TriggerEffectControl_Loaded(object sender, RoutedEventArgs e)
		{
			TriggerEffect effect = this.EditableDataPreview as TriggerEffect;
			TriggerBase trigger = effect.Trigger;
			this.triggerManagerControl1.Trigger = trigger;
		}


		public override void DataReflect()
		{
			TriggerEffect effect = this.EditableDataPreview as TriggerEffect;
			effect.Trigger = this.triggerManagerControl1.GetTrigger();
		}


	}
}
