// Part of the game server's stand-in: the data service's entity sets that the editor's databases query.
using System.Collections.Generic;
using System.Linq;
using questnotesWebSite.Utility;

namespace GameServer
{
    public partial class DataService
    {
        /// <summary>The registered item series.</summary>
        public IEnumerable<questnotesWebSite.ServiceReference3.ItemSeries> ItemSeries(IList<string> expansions)
        {
            return store.ItemSeries.Select(s => s.Convert<questnotesWebSite.ServiceReference1.ItemSeries, questnotesWebSite.ServiceReference3.ItemSeries>()).ToList();
        }
    }
}
