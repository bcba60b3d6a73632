/*
 * Context menu that adds a will image to a WillManagerControl. A single static instance is shared:
 * OpenMenu points it at the calling control and opens it at the given point, so each opening
 * replaces the previous target. Each item's click handler records its WillType (Value, Hit, Speed,
 * AP or SP) and passes that type to the control's AddWillImage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Window;
using questnotesWebSite.Utility;
using questnotesWebSite.Data;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Menu
{
    public partial class WillContextMenu : ContextMenuBase
    {
        /// <summary>
        /// The instance is built once, when the class is first used. OpenMenu must run before any
        /// item is clicked, because WillManagerControl starts out null.
        /// </summary>
        private static WillContextMenu instance = new WillContextMenu();
        public static void OpenMenu(Point point,WillManagerControl control)
        {
            instance.WillManagerControl = control;
            instance.Open(point);
        }

        public WillContextMenu()
        {
            InitializeComponent();
        }

        WillManagerControl m_WillControl;
        public WillManagerControl WillManagerControl
        {
            get { return m_WillControl; }
            set { m_WillControl = value; }
        }

        /// <summary>
        /// Holds the most recently chosen type; each handler sets it and passes it on in the same
        /// step.
        /// </summary>
        WillType willType;

        WillType WillType
        {
            get { return willType; }
            set { willType = value; }
        }

        private void menuValue_Click(object sender, EventArgs e)
        {
            WillType = WillType.Value;
            WillManagerControl.AddWillImage(WillType);
        }

        private void menuHit_Click(object sender, EventArgs e)
        {
            WillType = WillType.Hit;
            WillManagerControl.AddWillImage(WillType);
        }

        private void menuSpeed_Click(object sender, EventArgs e)
        {
            WillType = WillType.Speed;
            WillManagerControl.AddWillImage(WillType);
        }

        private void menuAp_Click(object sender, EventArgs e)
        {
            WillType = WillType.AP;
            WillManagerControl.AddWillImage(WillType);
        }

        private void menuSp_Click(object sender, EventArgs e)
        {
            WillType = WillType.SP;
            WillManagerControl.AddWillImage(WillType);
        }
    }
}
