using System;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace questnotesWebSite.Utility
{
    public static class ODataServiceFactory
    {
        /// <summary>
        /// Name of the data service's endpoint in ServiceReferences.ClientConfig.
        /// </summary>
        public const string EndpointName = "QuestNotesDataService";

        /// <summary>
        /// A new context for the data service at the address that ServiceReferences.ClientConfig
        /// gives under EndpointName.
        /// </summary>
        public static ServiceReference3.QuestNotesEntities Create()
        {
            var config = Application.GetResourceStream(new Uri("ServiceReferences.ClientConfig", UriKind.Relative));
            using (var stream = config.Stream)
            {
                var endpoint = XDocument.Load(stream).Descendants("endpoint").First(p => (string)p.Attribute("name") == EndpointName);
                return new ServiceReference3.QuestNotesEntities(new Uri((string)endpoint.Attribute("address")));
            }
        }
    }
}
