namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Interface;
    using questnotesWebSite;
    using System;
    using System.Reactive.Linq;

    /// <summary>
    /// A plain data holder for one feed entry. PublishedDate is kept as text and is not parsed
    /// here.
    /// </summary>
    public class RSSFeed
    {
        private string amk;
        private string aml;
        private string amm;
        private Uri amn;

        public string Title
        {
            get
            {
                return this.amk;
            }
            set
            {
                this.amk = value;
            }
        }

        public string Summary
        {
            get
            {
                return this.aml;
            }
            set
            {
                this.aml = value;
            }
        }

        public string PublishedDate
        {
            get
            {
                return this.amm;
            }
            set
            {
                this.amm = value;
            }
        }

        public Uri Url
        {
            get
            {
                return this.amn;
            }
            set
            {
                this.amn = value;
            }
        }
    }
}
