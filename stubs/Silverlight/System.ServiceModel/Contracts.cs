// Stand-in for Silverlight 5: System.ServiceModel contract attributes, communication objects, addresses and errors.
using System.ServiceModel.Channels;

namespace System.ServiceModel
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class, Inherited = false)]
    public sealed class ServiceContractAttribute : Attribute
    {
        public string ConfigurationName { get; set; }
        public Type CallbackContract { get; set; }
        public string Name { get; set; }
        public string Namespace { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OperationContractAttribute : Attribute
    {
        public bool AsyncPattern { get; set; }
        public string Action { get; set; }
        public string ReplyAction { get; set; }
        public bool IsOneWay { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public sealed class ServiceKnownTypeAttribute : Attribute
    {
        public ServiceKnownTypeAttribute(Type type) { Type = type; }
        public Type Type { get; private set; }
    }

    public enum CommunicationState { Created, Opening, Opened, Closing, Closed, Faulted }

    public class CommunicationException : Exception
    {
        public CommunicationException() { }
        public CommunicationException(string message) : base(message) { }
        public CommunicationException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class CommunicationObjectAbortedException : CommunicationException
    {
        public CommunicationObjectAbortedException(string message) : base(message) { }
    }

    public interface ICommunicationObject
    {
        CommunicationState State { get; }
        event EventHandler Closed;
        event EventHandler Closing;
        event EventHandler Faulted;
        event EventHandler Opened;
        event EventHandler Opening;
        void Abort();
        IAsyncResult BeginOpen(AsyncCallback callback, object state);
        void EndOpen(IAsyncResult result);
        IAsyncResult BeginClose(AsyncCallback callback, object state);
        void EndClose(IAsyncResult result);
    }

    public interface IContextChannel : IChannel
    {
        TimeSpan OperationTimeout { get; set; }
    }

    public interface IClientChannel : IContextChannel, IDisposable
    {
        Uri Via { get; }
    }

    /// <summary>Holds the object that receives a duplex service's callbacks.</summary>
    public sealed class InstanceContext
    {
        readonly object implementation;
        public InstanceContext(object implementation) { this.implementation = implementation; }
        public object GetServiceInstance() { return implementation; }
    }

    public class EndpointAddress
    {
        public EndpointAddress(string uri) : this(new Uri(uri)) { }
        public EndpointAddress(Uri uri) { Uri = uri; }
        public Uri Uri { get; private set; }
        public override string ToString() { return Uri.ToString(); }
    }
}

namespace System.ServiceModel.Channels
{
    public interface IChannel : ICommunicationObject
    {
        T GetProperty<T>() where T : class;
    }

    public interface IHttpCookieContainerManager
    {
        Net.CookieContainer CookieContainer { get; set; }
    }

    public abstract class Binding
    {
        public string Name { get; set; }
        /// <summary>
        /// These timeouts start at zero in this stub, unlike Silverlight's Binding, whose open,
        /// close and send timeouts default to one minute and whose receive timeout defaults to ten
        /// minutes.
        /// </summary>
        public TimeSpan OpenTimeout { get; set; }
        public TimeSpan CloseTimeout { get; set; }
        public TimeSpan SendTimeout { get; set; }
        public TimeSpan ReceiveTimeout { get; set; }
        public abstract string Scheme { get; }
    }

    /// <summary>The binding of the config's customBinding entries (TCP or HTTP transport, binary encoding).</summary>
    public class CustomBinding : Binding
    {
        string scheme = "http";
        public CustomBinding() { }
        internal CustomBinding(string name, string scheme) { Name = name; this.scheme = scheme; }
        public override string Scheme { get { return scheme; } }
    }
}

namespace System.ServiceModel
{
    public class BasicHttpBinding : Binding
    {
        public BasicHttpBinding() { }
        /// <summary>
        /// This stub always gives "http", unlike Silverlight's BasicHttpBinding, which gives
        /// "https" when its security mode is Transport.
        /// </summary>
        public override string Scheme { get { return "http"; } }
    }
}

namespace System.ServiceModel.Description
{
    public class ContractDescription
    {
        public ContractDescription(string name) { Name = name; }
        public string Name { get; private set; }
        public string ConfigurationName { get; set; }
    }

    public class ServiceEndpoint
    {
        public ServiceEndpoint(ContractDescription contract, Binding binding, EndpointAddress address)
        {
            Contract = contract; Binding = binding; Address = address;
        }
        public string Name { get; set; }
        public ContractDescription Contract { get; private set; }
        public Binding Binding { get; set; }
        public EndpointAddress Address { get; set; }
    }
}
