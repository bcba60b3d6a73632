// Not Silverlight API: the in-process stand-in for the services behind the endpoints (no server here), for the host and tests.
using System.Collections.Generic;

namespace System.ServiceModel
{
    /// <summary>
    /// Stand-in services registered by address. A WCF channel hands each call to the service of its
    /// endpoint's address (operation name, arguments, and for a duplex client its callback instance)
    /// and returns what the handler returns; a data-service query hands over the entity set name and
    /// gets the set's entities. With nothing registered for the address, the call fails with a
    /// CommunicationException naming it.
    /// </summary>
    public static class InProcessServices
    {
        public delegate object Handler(string operation, object[] arguments, object callbackInstance);

        static readonly Dictionary<string, Handler> services = new Dictionary<string, Handler>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Action<object>> closedHandlers = new Dictionary<string, Action<object>>(StringComparer.OrdinalIgnoreCase);

        public static void Register(string address, Func<string, object[], object> handler)
        {
            Register(address, (operation, arguments, callback) => handler(operation, arguments));
        }

        public static void Register(string address, Handler handler)
        {
            lock (services) services[Key(address)] = handler;
        }

        /// <summary>Registers what the service does when a client's channel to the address is closed or aborted (it gets the client's callback instance).</summary>
        public static void RegisterChannelClosed(string address, Action<object> closed)
        {
            lock (services) closedHandlers[Key(address)] = closed;
        }

        public static void Unregister(string address)
        {
            lock (services)
            {
                services.Remove(Key(address));
                closedHandlers.Remove(Key(address));
            }
        }

        /// <summary>Tells the service of the address that a client's channel is closed.</summary>
        internal static void ChannelClosed(string address, object callbackInstance)
        {
            Action<object> closed;
            lock (services) closedHandlers.TryGetValue(Key(address), out closed);
            if (closed != null) closed(callbackInstance);
        }

        /// <summary>Runs the call on the service registered for the address.</summary>
        internal static object Invoke(string address, string operation, object[] arguments, object callbackInstance)
        {
            Handler handler;
            lock (services) services.TryGetValue(Key(address), out handler);
            if (handler == null)
                throw new CommunicationException("There was no endpoint listening at " + address + " that could accept the message.");
            return handler(operation, arguments, callbackInstance);
        }

        static string Key(string address)
        {
            Uri uri;
            return Uri.TryCreate(address, UriKind.Absolute, out uri) ? uri.AbsoluteUri.TrimEnd('/') : address;
        }
    }
}
