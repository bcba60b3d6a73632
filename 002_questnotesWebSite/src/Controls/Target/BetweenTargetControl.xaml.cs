/*
 * A TargetControlBase subclass whose code-behind only loads its XAML and attaches a Loaded
 * handler.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Utility;
using questnotesWebSite.Data.Trigger;

namespace questnotesWebSite.Controls.Target
{
    public partial class BetweenTargetControl : TargetControlBase
	{
		public BetweenTargetControl()
		{
			// 既定の初期化
			InitializeComponent();

            Loaded += new RoutedEventHandler(BetweenTargetControl_Loaded);
        }

        /// <summary>
        /// The handler is empty; all behaviour lies in the XAML and the base class.
        /// </summary>
        void BetweenTargetControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

    }
}
