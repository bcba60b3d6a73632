/*
 * Edits a Condition in a dialog. The caller sets Condition before the window loads, and the Loaded
 * handler hands it to the condition editor and its effect list to the effect editor. OK or export
 * first writes the editors' state back into the model through DataReflect. Importing replaces the
 * whole Condition and reloads both editors from it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Enums;
using questnotesWebSite.Extend;
using System.Xml.Serialization;

namespace questnotesWebSite.Controls.Master.Window
{
	public partial class ConditionWindow : global::System.Windows.Controls.FloatableWindow
	{
		public Condition Condition
		{
			set;
			get;
		}

		public ConditionWindow()
		{
			InitializeComponent();
			this.Loaded += ConditionWindow_Loaded;

			// Import and export of .qnc files go through a helper typed to Condition, so the
			// imported value is expected to be a Condition.
			this.importExportControl1.ImportExportHelper = new ImportExportHelper<Condition>();
			this.importExportControl1.Filter = "QNCondition (*.qnc)|*.qnc";
		}

		/// <summary>
		/// Condition must already be set here, because its EffectList is read directly.
		/// </summary>
		void ConditionWindow_Loaded(object sender, RoutedEventArgs e)
		{
			//条件モデル反映
			this.conditionManagerControl1.Condition = Condition;
			//効果モデル反映
			this.effectManagerControl1.SetData(Condition.EffectList);
		}

		private void OKButton_Click(object sender, RoutedEventArgs e)
		{
			//モデル反映
			DataReflect();
			this.DialogResult = true;
		}

		/// <summary>
		/// モデルを書き換えます。
		/// </summary>
		public void DataReflect()
		{
			//効果反映
			Condition.EffectList
				= effectManagerControl1.EffectDetails.ToList();
			//条件反映
			this.conditionManagerControl1.Save();
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

		private void importExportControl1_Exporting(object sender, EventArgs e)
		{
			// Writes the editors back first, so the exported file holds the current edits rather
			// than the state at load.
			DataReflect();
		}

		private void importExportControl1_Imported(object sender, EventArgs<object> e)
		{
			Condition c = e.Value as Condition;
			this.Condition = c;
			this.conditionManagerControl1.Condition = Condition;
			this.effectManagerControl1.SetData(Condition.EffectList);
		}
	}
}
