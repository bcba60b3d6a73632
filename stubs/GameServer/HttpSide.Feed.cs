// Part of the game server's stand-in: the release-history feed (Rss/history.ashx), an RSS feed of
// the entries kept in the store.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.ServiceModel.Syndication;
using System.Xml;

namespace GameServer
{
    public partial class HttpSide
    {
        byte[] HandleHistory(Uri url, NameValueCollection query, byte[] body)
        {
            var feed = new SyndicationFeed("Release history", "", url);
            var items = new List<SyndicationItem>();
            foreach (var entry in store.ReleaseHistory)
                items.Add(new SyndicationItem(entry.Title, entry.Summary, url) { PublishDate = entry.Published });
            feed.Items = items;
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream)) new Rss20FeedFormatter(feed).WriteTo(writer);
                return stream.ToArray();
            }
        }
    }

    public partial class Store
    {
        public class ReleaseEntry
        {
            public string Title;
            public string Summary;
            public DateTimeOffset Published;
        }

        /// <summary>The entries of the release-history feed.</summary>
        public readonly List<ReleaseEntry> ReleaseHistory = new List<ReleaseEntry>();
    }
}
