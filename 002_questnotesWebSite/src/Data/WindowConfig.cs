/*
 * Saved placement of one window: an Id to match it by, plus its Location and Size. ConfigData
 * keeps these in WindowConfigList and stores that list under its own key.
 */
namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Interface;
    using questnotesWebSite;
    using questnotesWebSite.Enums;
    using System.Windows;

    public class WindowConfig
    {
        private string id;
        /// <summary>
        /// Point and Size are structs, so the getters return copies. Changing a member of a
        /// returned value does not change the stored one; assign a whole new value instead.
        /// </summary>
        private Point location;
        private Size size;

        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public Point Location
        {
            get
            {
                return this.location;
            }
            set
            {
                this.location = value;
            }
        }

        public Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }
    }
}
