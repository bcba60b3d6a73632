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

        /// <summary>The registered characters' bases (players' and the database's NPCs), with their skills.</summary>
        public IEnumerable<questnotesWebSite.ServiceReference3.CharacterBase> CharacterBase(IList<string> expansions)
        {
            return store.Characters.Where(c => c.Board == null && c.CharacterBase != null && c.Id == c.CharacterBase.Id).Select(c =>
            {
                var entity = c.CharacterBase.Convert<questnotesWebSite.ServiceReference1.CharacterBase, questnotesWebSite.ServiceReference3.CharacterBase>();
                entity.IsPlayerCharacter = c.IsPlayerCharacter;
                return entity;
            }).ToList();
        }
    }
}
