namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Interface;
    using questnotesWebSite;
    using questnotesWebSite.Enums;
    using System.Windows;

    /// <summary>
    /// Holds a window's saved position and size, matched by Id. The items are stored as part of
    /// ConfigData.WindowConfigList.
    /// </summary>
    public class WindowConfig
    {
        private string amo;
        private Point amp;
        private Size amq;

        public string Id
        {
            get
            {
                return this.amo;
            }
            set
            {
                this.amo = value;
            }
        }

        public Point Location
        {
            get
            {
                return this.amp;
            }
            set
            {
                this.amp = value;
            }
        }

        public Size Size
        {
            get
            {
                return this.amq;
            }
            set
            {
                this.amq = value;
            }
        }
    }
}
