/*
 * Edits the event target of an EventEffect, which is a scenario chosen from a combo box plus an
 * event id or URL typed into a text box. On load it shows any saved target as a preselected entry,
 * then requests the user's scenarios asynchronously, and SetServiceData appends each one as it
 * arrives. DataReflect writes the current selection back into the effect.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Interface;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Effect
{
	public partial class EventEffectControl : EffectControlBase, IServiceAsync<Scenario>
	{
		public EventEffectControl()
		{
			InitializeComponent();
			this.Loaded += new RoutedEventHandler(EventEffectControl_Loaded);
		}

		void EventEffectControl_Loaded(object sender, RoutedEventArgs e)
		{
			var event_ = this.EditableDataPreview as questnotesWebSite.Effect.EventEffect;
			// With no saved target the combo box starts empty and nothing is selected.
			if (event_.EventInvokerFactoryData != null)
			{
				this.textBoxValue.Text = event_.EventInvokerFactoryData.EventIdOrUrl;
				var scenario = new Scenario();
				scenario.Id = event_.EventInvokerFactoryData.ScenarioId;
				scenario.Password = event_.EventInvokerFactoryData.Key;
				scenario.Name = event_.EventInvokerFactoryData.Name;
				this.comboBoxScenario.Items.Add(scenario);
				this.comboBoxScenario.SelectedItem = scenario;
			}

			// 取得処理をキューに入れて開始
			questnotesWebSite.Utility.AsyncUtility.InvokeByWorker(() => questnotesWebSite.Manager.UserDataManager.QuestNotesClient.GetScenarioFromUserIdAsync(questnotesWebSite.Manager.UserDataManager.UserToken, questnotesWebSite.Manager.UserDataManager.UserId, this), false);
		}

		public void SetServiceData(Scenario data)
		{
			this.comboBoxScenario.Items.Add(data);
		}

		public override void DataReflect()
		{
			var eventData = new questnotesWebSite.Data.EventInvokerFactoryData();
			var scenario = this.comboBoxScenario.SelectedItem as Scenario;
			// With no scenario selected the effect keeps its previous target, even if the text box
			// was changed.
			if (scenario != null)
			{
				eventData.ScenarioId = scenario.Id;
				eventData.Key = scenario.Password;
				eventData.EventIdOrUrl = this.textBoxValue.Text;
				eventData.Name = scenario.Name;
				var editableData = this.EditableDataPreview as questnotesWebSite.Effect.EventEffect;
				editableData.EventInvokerFactoryData = eventData;
			}
		}
	}
}
