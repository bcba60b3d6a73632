/*
 * Code-behind for a side trigger editor. The constructor fills the type combo box with five
 * SideType values and gives it the labeled enum data template.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
    public partial class SideTriggerControl : TriggerControlBase
    {
        public SideTriggerControl()
        {
            InitializeComponent();
            
            // The list order sets the display order: Own, Enemy, Actor, Party, Side. Any SideType
            // value not added here cannot be picked.
            List<SideType> types = new List<SideType>();
            types.Add(SideType.Own);
            types.Add(SideType.Enemy);
            types.Add(SideType.Actor);
            types.Add(SideType.Party);
            types.Add(SideType.Side);
            this.comboBoxType.ItemsSource = types;
            // The template is attached after ItemsSource, and both need the combo box that
            // InitializeComponent created.
            ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(this.comboBoxType);
            

            this.Loaded += new System.Windows.RoutedEventHandler(SideTriggerControl_Loaded);
        }

        void SideTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
