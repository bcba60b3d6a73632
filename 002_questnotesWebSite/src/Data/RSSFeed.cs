/*
 * Data holder for one feed entry: title, summary, published date kept as text, and the entry's
 * link as a Uri. It has no behavior or validation. Every property is a plain get/set over its
 * field, so nulls are accepted as they are.
 */
namespace questnotesWebSite.Data
{
    using QuestNotesCommon.Interface;
    using questnotesWebSite;
    using System;
    using System.Reactive.Linq;

    public class RSSFeed
    {
        private string title;
        private string summary;
        /// <summary>
        /// Kept as an unparsed string, so callers must parse it themselves before sorting or
        /// comparing by date.
        /// </summary>
        private string publishedDate;
        /// <summary>
        /// A Uri rather than a string, so whoever fills it must have already built a Uri object.
        /// </summary>
        private Uri url;

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string Summary
        {
            get
            {
                return this.summary;
            }
            set
            {
                this.summary = value;
            }
        }

        public string PublishedDate
        {
            get
            {
                return this.publishedDate;
            }
            set
            {
                this.publishedDate = value;
            }
        }

        public Uri Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }
    }
}
