/*
 * Code-behind for a XAML user control whose constructor only loads its markup through
 * InitializeComponent and adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using QuestNotesCommon.Message;
using mpost.SilverlightMultiFileUpload.Core;
using System.Windows.Browser;
using questnotesWebSite.ServiceReference1;
using mpost.SilverlightMultiFileUpload.Utils;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;

namespace questnotesWebSite.Controls.Master
{
    public partial class TreeviewItemClickableControl : UserControl
    {
        public TreeviewItemClickableControl()
        {
            InitializeComponent();
        }
    }

}
