/*
 * Downloads a syndication feed from a URL and turns each entry into an RSSFeed with title, cleaned
 * summary, date and link.
 */
using questnotesWebSite.Data;
using questnotesWebSite.Manager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel.Syndication;
using System.Xml;

namespace questnotesWebSite.Utility
{
	public static class RSSUtility
	{
		public static async System.Threading.Tasks.Task<IEnumerable<RSSFeed>> GetRssFeeds(string url)
		{
			var client = new WebClient();

			var stream = await client.OpenReadTaskAsync(url);

			var list = new List<RSSFeed>();

			var readStream = stream;
			var reader = XmlReader.Create(readStream);
			var feed = SyndicationFeed.Load(reader);

			foreach (var item in feed.Items)
			{
				// Uses the entry's first link, falling back to its BaseUri when it has no links.
				var base_uri = item.Links.Count > 0 ? item.Links[0].Uri : item.BaseUri;

				// The summary is stripped of every space and newline before "<br/>" becomes a line
				// break. So " a<br />b\n" turns into "a", a newline, then "b". A missing summary
				// becomes an empty string.
				list.Add(new RSSFeed()
				{
					Title = item.Title.Text,
					Summary = (item.Summary != null ? item.Summary.Text : "").Replace(" ", "").Replace("\n", "").Replace("<br/>", Environment.NewLine),
					PublishedDate = item.PublishDate.ToString("yyyy/MM/dd"),
					Url = base_uri
				});
			}

			return list;
		}
	}
}
