// Stand-in for the game's server (not part of this project, not rebuilt): registers the in-process
// services for the addresses of ServiceReferences.ClientConfig and starts the loopback HTTP side.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Xml.Linq;

namespace GameServer
{
    /// <summary>The stand-in as a whole: one store, the WCF service, the data service, the relay and the HTTP side.</summary>
    public static class Server
    {
        public static Store Store { get; private set; }
        public static QuestNotesService Service { get; private set; }
        public static HttpSide Http { get; private set; }

        static string[] addresses = new string[0];

        /// <summary>Starts the stand-in empty, replacing one started before.</summary>
        public static void Start()
        {
            Stop();
            Store = new Store();
            Service = new QuestNotesService(Store);
            var data = new DataService(Store);
            var relay = new TwitterRelay(Store);
            var endpoints = ReadEndpoints();
            foreach (var e in endpoints)
            {
                if (e.Contract.EndsWith("IQuestNotesService"))
                {
                    InProcessServices.Register(e.Address, Service.Invoke);
                    InProcessServices.RegisterChannelClosed(e.Address, Service.ChannelClosed);
                }
                else if (e.Contract.EndsWith("ITwitterService")) InProcessServices.Register(e.Address, relay.Invoke);
                else if (e.Contract.EndsWith("QuestNotesEntities")) InProcessServices.Register(e.Address, data.Invoke);
            }
            addresses = endpoints.Select(e => e.Address).ToArray();
            Http = new HttpSide(Store);
            // The client names its HTTP addresses itself: the process's proxy takes them to the HTTP side
            // (addresses on this machine go direct).
            var proxy = new WebProxy(Http.Address, true);
            WebRequest.DefaultWebProxy = proxy;
            HttpClient.DefaultProxy = proxy;
        }

        public static void Stop()
        {
            foreach (var a in addresses) InProcessServices.Unregister(a);
            addresses = new string[0];
            if (Http != null) Http.Dispose();
            Http = null;
        }

        /// <summary>Makes a stored user an administrator (for a test's own call only).</summary>
        public static void MakeAdministrator(string userId)
        {
            Store.FindUser(userId).User.UserType = questnotesWebSite.ServiceReference1.UserType.Administrator;
        }

        static (string Address, string Contract)[] ReadEndpoints()
        {
            using (var stream = typeof(questnotesWebSite.App).Assembly.GetManifestResourceStream("ServiceReferences.ClientConfig"))
            {
                return XDocument.Load(stream).Descendants("endpoint")
                    .Select(e => ((string)e.Attribute("address"), (string)e.Attribute("contract"))).ToArray();
            }
        }
    }
}
