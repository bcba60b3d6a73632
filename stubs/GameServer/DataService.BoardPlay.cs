// Part of the game server's stand-in: the data service's Scenario entity set (quest and board search, with reviews).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Entities = questnotesWebSite.ServiceReference3;

namespace GameServer
{
    public partial class DataService
    {
        /// <summary>The custom options of the query being answered (AddQueryOption).</summary>
        IDictionary<string, string> options = new Dictionary<string, string>();

        /// <summary>
        /// The quests, or with the option board=true the boards (recorded by their address); the
        /// option search keeps those whose name or description holds the text. The expansion
        /// Review brings each one's reviews.
        /// </summary>
        public IEnumerable<Entities.Scenario> Scenario(IList<string> expansions)
        {
            string search, board;
            options.TryGetValue("search", out search);
            bool boards = options.TryGetValue("board", out board) && board == "true";
            return store.Scenarios
                .Where(s => (s.Id ?? "").StartsWith("http") == boards)
                .Where(s => string.IsNullOrEmpty(search) || Holds(s.Name, search) || Holds(s.Description, search))
                .Select(s =>
                {
                    var entity = AsEntity<Entities.Scenario>(s);
                    if (expansions.Contains("Review"))
                        entity.Review = new Collection<Entities.Review>(store.Reviews.Where(r => r.ScenarioId == s.Id).Select(r => r.Review).ToList());
                    return entity;
                }).ToList();
        }

        static bool Holds(string text, string part) { return text != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0; }

        /// <summary>A new entity holding the stored object's values of the properties of the same name and type.</summary>
        static T AsEntity<T>(object stored) where T : new()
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

    public partial class Store
    {
        /// <summary>A review of a scenario, as the data service shows it.</summary>
        public class ReviewRecord
        {
            public string ScenarioId;
            public Entities.Review Review;
        }

        public readonly List<ReviewRecord> Reviews = new List<ReviewRecord>();
    }
}
