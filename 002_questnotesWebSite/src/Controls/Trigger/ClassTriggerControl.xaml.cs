/*
 * Code-behind for the class-trigger editor, a TriggerControlBase subclass. Its constructor builds
 * the UI from the XAML markup and then subscribes a Loaded handler that is empty, so loading the
 * control runs no code of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Runtime;
using System.ServiceModel;
using mpost.SilverlightMultiFileUpload.Contracts;
using System.Xml.Serialization;
using System.ServiceModel.Syndication;
using System.Windows.Interactivity;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.Windows.Threading;
using System.Windows.Markup;
using System.IO.IsolatedStorage;
using QuestNotesCommon.Interface;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.Trigger
{
    /// <summary>
    /// クラストリガ
    /// </summary>
    public partial class ClassTriggerControl : TriggerControlBase
    {
        public ClassTriggerControl()
        {
            // Creates the named elements from the markup, so it must run before any code touches
            // them.
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(ClassTriggerControl_Loaded);
        }

        void ClassTriggerControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
