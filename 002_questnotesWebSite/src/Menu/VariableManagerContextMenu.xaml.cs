/*
 * Offers copy and delete actions for a variable through one shared menu instance, created when the
 * type is first used. The static Open stores the variable and a delete callback on that instance
 * and shows it at a point. The click handlers copy the variable's private id or value to the
 * clipboard, or call the callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using QuestNotesCommon.Model;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using VIBlend.Silverlight.Controls;
using questnotesWebSite.Controls.Master.Window;


namespace questnotesWebSite.Menu
{
    public partial class VariableManagerContextMenu : ContextMenuBase
    {
        static VariableManagerContextMenu instance = new VariableManagerContextMenu();

        /// <summary>
        /// Each call replaces the stored variable and callback, so the handlers act on whatever the
        /// latest Open supplied.
        /// </summary>
        public static void Open(Point point, IVariable varialbe, Action deleteAction)
        {
            instance.deleteAction = deleteAction;
            instance.variable = varialbe;
            instance.Open(point);

        }


        public VariableManagerContextMenu()
        {
            InitializeComponent();
        }

        Action deleteAction;
        IVariable variable;
        private void menuCopyId_Click(object sender, EventArgs e)
        {
            ClipboardExtend.SetText(variable.PrivateId);
        }

        private void menuCopyValue_Click(object sender, EventArgs e)
        {
            ClipboardExtend.SetText(variable.Value);
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            deleteAction();
        }


    }
}
