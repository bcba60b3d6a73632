// Part of the game server's stand-in: the data service's Skill entity set, answered from the skills in the store.
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public partial class DataService
    {
        public IEnumerable<questnotesWebSite.ServiceReference3.Skill> Skill(IList<string> expansions)
        {
            return store.Skills.Select(Entity<questnotesWebSite.ServiceReference3.Skill>).ToList();
        }

        /// <summary>A new entity of the data service holding the values of the stored object's properties of the same name and type.</summary>
        static T Entity<T>(object stored) where T : new()
        {
            var entity = new T();
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var source = stored.GetType().GetProperty(p.Name);
                if (source != null && p.PropertyType.IsAssignableFrom(source.PropertyType)) p.SetValue(entity, source.GetValue(stored));
            }
            return entity;
        }
    }
}
