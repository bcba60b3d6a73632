// Stand-in for Silverlight 5: reads the endpoints of ServiceReferences.ClientConfig (an embedded resource of the application assembly, as the XAP holds it).
using System.IO;
using System.Linq;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml.Linq;

namespace System.ServiceModel
{
    static class ClientConfig
    {
        const string FileName = "ServiceReferences.ClientConfig";

        /// <summary>
        /// The endpoint of the given name, or with no name the first endpoint for the contract.
        /// </summary>
        internal static ServiceEndpoint Load(Type client, Type contract, string endpointName)
        {
            var contractName = ((ServiceContractAttribute)Attribute.GetCustomAttribute(contract, typeof(ServiceContractAttribute)))?.ConfigurationName ?? contract.FullName;
            XDocument doc;
            using (var stream = Windows.Application.OpenResource(new Uri(FileName, UriKind.Relative)) ?? client.Assembly.GetManifestResourceStream(FileName))
            {
                if (stream == null) throw new InvalidOperationException("Cannot find '" + FileName + "' in the application.");
                doc = XDocument.Load(stream);
            }
            var model = doc.Root.Element("system.serviceModel");
            var endpoints = model?.Element("client")?.Elements("endpoint").ToList() ?? new Collections.Generic.List<XElement>();
            // A given name is matched on its own and the contract is ignored, unlike WCF, which
            // needs both the name and the contract to match.
            var found = endpointName != null
                ? endpoints.Where(e => (string)e.Attribute("name") == endpointName).ToList()
                : endpoints.Where(e => (string)e.Attribute("contract") == contractName).Take(1).ToList();
            if (found.Count != 1)
                throw new InvalidOperationException(endpointName != null
                    ? "Could not find endpoint element with name '" + endpointName + "' and contract '" + contractName + "' in the ServiceModel client configuration section."
                    : "Could not find a single default endpoint element that references contract '" + contractName + "' in the ServiceModel client configuration section.");
            var endpoint = found[0];
            var address = new EndpointAddress((string)endpoint.Attribute("address"));
            var bindingKind = (string)endpoint.Attribute("binding");
            var bindingName = (string)endpoint.Attribute("bindingConfiguration");
            Binding binding;
            // Only the binding's name is kept from the entry. The settings of the named binding
            // configuration, such as timeouts, are not read, unlike Silverlight, which applies
            // them to the binding.
            if (bindingKind == "basicHttpBinding") binding = new BasicHttpBinding { Name = bindingName };
            else binding = new CustomBinding(bindingName, address.Uri.Scheme);
            return new ServiceEndpoint(new ContractDescription(contract.Name) { ConfigurationName = contractName }, binding, address) { Name = (string)endpoint.Attribute("name") };
        }
    }
}
