// Stand-in for the game's data service (QuestNotesDataService, ServiceReference3): each entity set
// the client queries is a method of this partial class of the set's name, answered from the store.
// The client's query (filters, order, paging) runs over what it returns.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;

namespace GameServer
{
    public partial class DataService
    {
        readonly Store store;

        public DataService(Store store) { this.store = store; }

        /// <summary>Arguments: the query options and the expand paths.</summary>
        public object Invoke(string entitySet, object[] arguments, object callbackInstance)
        {
            var method = GetType().GetMethod(entitySet, BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(IList<string>) }, null);
            if (method == null) throw new CommunicationException("The server stand-in has no entity set " + entitySet + ".");
            options = arguments[0] as IDictionary<string, string> ?? new Dictionary<string, string>();
            lock (store) return (IEnumerable)method.Invoke(this, new object[] { arguments[1] as IList<string> ?? new List<string>() });
        }
    }
}
