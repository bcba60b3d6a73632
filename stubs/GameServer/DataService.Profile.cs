// Part of the game server's stand-in: the data service's Skill entity set, answered from the skills in the store.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class DataService
    {
        public IEnumerable<questnotesWebSite.ServiceReference3.Skill> Skill(IList<string> expansions)
        {
            return store.Skills.Select(AsEntity<questnotesWebSite.ServiceReference3.Skill>).ToList();
        }
    }
}
