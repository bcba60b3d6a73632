/*
 * Code-behind for the editor of CharacterItemVariableSetter. The constructor builds the XAML tree
 * and then fills the type combo box with CharacterItemVariableType values shown through the
 * labeled enum converter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Data;
using QuestNotesCommon.Variable;
using questnotesWebSite.Command;
using questnotesWebSite.Utility;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Controls.CommandControl.VariableSetter
{
	[ConsumerType(typeof(CharacterItemVariableSetter))]
	public partial class CharacterItemVariableSetterControl : VariableSetterControlBase
	{
		public CharacterItemVariableSetterControl()
		{
			// Required to initialize variables
			InitializeComponent();
			this.Loaded += new System.Windows.RoutedEventHandler(VariableCharacterItemSetterControl_Loaded);
			// This must follow InitializeComponent, because comboBoxType only exists after the
			// XAML has loaded.
			ItemCollectionBinder.BindWithLabeledEenumConverter<CharacterItemVariableType>(this.comboBoxType);
		}

		void VariableCharacterItemSetterControl_Loaded(object sender, RoutedEventArgs e)
		{
		}

		public override void DataReflect()
		{
		}
	}
}
