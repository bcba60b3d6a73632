// Stand-in for the feedback relay (ITwitterService): keeps what is sent.
using System.Collections.Generic;
using System.ServiceModel;

namespace GameServer
{
    public class TwitterRelay
    {
        readonly Store store;

        public TwitterRelay(Store store) { this.store = store; }

        public object Invoke(string operation, object[] arguments, object callbackInstance)
        {
            if (operation != "Tweet") throw new CommunicationException("The server stand-in does not answer " + operation + ".");
            lock (store) store.Feedback.Add((string)arguments[0]);
            return true;
        }
    }

    public partial class Store
    {
        /// <summary>The texts sent through the feedback relay.</summary>
        public readonly List<string> Feedback = new List<string>();
    }
}
