/*
 * A target control whose side combo box is filled at construction with the SideType values Enemy,
 * Party and Side, in that order. Each value is shown through a labeled-enum template, and its
 * Loaded handler is empty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using QuestNotesCommon.Utility;
using System.Collections.Generic;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Target
{
	public partial class SideTargetControl : TargetControlBase
	{
		public SideTargetControl()
		{
			// 既定の初期化
			InitializeComponent();
            // Must run after InitializeComponent, because comboBoxType exists only once the XAML
            // is loaded.
            setType();

            Loaded += new RoutedEventHandler(SideTargetControl_Loaded);
        }

        private void setType()
        {
            var list = new List<SideType>();
            list.Add(SideType.Enemy);
            list.Add(SideType.Party);
            list.Add(SideType.Side);

            comboBoxType.ItemsSource = list;
            // Attaches a data template so the enum values are shown as labels rather than raw
            // names.
            Utility.ItemCollectionBinder.SetLabeledEenumConverteDataTemplate(comboBoxType);
        }

        void SideTargetControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
