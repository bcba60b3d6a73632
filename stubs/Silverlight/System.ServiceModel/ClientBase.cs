// Stand-in for Silverlight 5: the WCF client base classes. No network: each call goes to the in-process service registered for the endpoint's address.
using System.ComponentModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using System.Windows.Threading;

namespace System.ServiceModel
{
    public abstract class ClientBase<TChannel> : ICommunicationObject where TChannel : class
    {
        readonly InnerClientChannel inner;
        TChannel channel;
        /// <summary>The plug-in's start that made the client: a call its workers begin after a later start is dropped, as its process is gone.</summary>
        readonly int generation = Dispatcher.Generation;

        protected ClientBase() : this((string)null) { }

        protected ClientBase(string endpointConfigurationName)
        {
            Endpoint = ClientConfig.Load(GetType(), typeof(TChannel), endpointConfigurationName);
            inner = new InnerClientChannel(this);
        }

        protected ClientBase(string endpointConfigurationName, string remoteAddress) : this(endpointConfigurationName, new EndpointAddress(remoteAddress)) { }

        protected ClientBase(string endpointConfigurationName, EndpointAddress remoteAddress) : this(endpointConfigurationName)
        {
            Endpoint.Address = remoteAddress;
        }

        protected ClientBase(Binding binding, EndpointAddress remoteAddress)
        {
            Endpoint = new ServiceEndpoint(new ContractDescription(typeof(TChannel).Name), binding, remoteAddress);
            inner = new InnerClientChannel(this);
        }

        public ServiceEndpoint Endpoint { get; private set; }

        public CommunicationState State { get { return inner.State; } }

        public IClientChannel InnerChannel { get { return inner; } }

        protected TChannel Channel
        {
            get { return channel ?? (channel = CreateChannel()); }
        }

        /// <summary>The generated client overrides this with its own nested channel class.</summary>
        protected virtual TChannel CreateChannel()
        {
            // The base throws, where the real ClientBase builds the channel through its
            // ChannelFactory. A client that does not override this fails on its first use of
            // Channel.
            throw new NotSupportedException("The client class must create its channel.");
        }

        /// <summary>The object that receives a duplex service's callbacks; none for a plain client.</summary>
        internal virtual object CallbackInstance { get { return null; } }

        public void Abort() { inner.Abort(); }

        public delegate IAsyncResult BeginOperationDelegate(object[] inValues, AsyncCallback asyncCallback, object state);

        public delegate object[] EndOperationDelegate(IAsyncResult result);

        protected class InvokeAsyncCompletedEventArgs : AsyncCompletedEventArgs
        {
            internal InvokeAsyncCompletedEventArgs(object[] results, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
            {
                Results = results;
            }

            public object[] Results { get; private set; }
        }

        /// <summary>
        /// Starts the operation; when it ends, its results or its error go to operationCompletedCallback
        /// on the dispatcher as an InvokeAsyncCompletedEventArgs.
        /// </summary>
        protected void InvokeAsync(BeginOperationDelegate beginOperationDelegate, object[] inValues, EndOperationDelegate endOperationDelegate, SendOrPostCallback operationCompletedCallback, object userState)
        {
            AsyncCallback done = result =>
            {
                object[] results = null;
                Exception error = null;
                try { results = endOperationDelegate(result); }
                catch (Exception e) { error = e; }
                if (operationCompletedCallback != null)
                    operationCompletedCallback(new InvokeAsyncCompletedEventArgs(results, error, false, userState));
            };
            try
            {
                beginOperationDelegate(inValues, done, userState);
            }
            catch (Exception e)
            {
                Dispatcher.Current.BeginInvoke(() =>
                {
                    if (operationCompletedCallback != null)
                        operationCompletedCallback(new InvokeAsyncCompletedEventArgs(null, e, false, userState));
                });
            }
        }

        CommunicationState ICommunicationObject.State { get { return inner.State; } }
        event EventHandler ICommunicationObject.Closed { add { inner.Closed += value; } remove { inner.Closed -= value; } }
        event EventHandler ICommunicationObject.Closing { add { inner.Closing += value; } remove { inner.Closing -= value; } }
        event EventHandler ICommunicationObject.Faulted { add { inner.Faulted += value; } remove { inner.Faulted -= value; } }
        event EventHandler ICommunicationObject.Opened { add { inner.Opened += value; } remove { inner.Opened -= value; } }
        event EventHandler ICommunicationObject.Opening { add { inner.Opening += value; } remove { inner.Opening -= value; } }
        void ICommunicationObject.Abort() { inner.Abort(); }
        IAsyncResult ICommunicationObject.BeginOpen(AsyncCallback callback, object state) { return inner.BeginOpen(callback, state); }
        void ICommunicationObject.EndOpen(IAsyncResult result) { inner.EndOpen(result); }
        IAsyncResult ICommunicationObject.BeginClose(AsyncCallback callback, object state) { return inner.BeginClose(callback, state); }
        void ICommunicationObject.EndClose(IAsyncResult result) { inner.EndClose(result); }

        /// <summary>
        /// The base of the generated client's nested channel: each Begin/End pair of the contract
        /// calls BeginInvoke/EndInvoke with the operation's name and arguments.
        /// </summary>
        protected class ChannelBase<T> : IClientChannel where T : class
        {
            readonly ClientBase<T> client;

            protected ChannelBase(ClientBase<T> client) { this.client = client; }

            /// <summary>
            /// Queues the call on the dispatcher, where the service registered for the endpoint's
            /// address answers it (or the call fails with a CommunicationException).
            /// </summary>
            protected IAsyncResult BeginInvoke(string methodName, object[] args, AsyncCallback callback, object state)
            {
                var result = new CallResult(state);
                // A client made before the latest start gets a result that never completes, and
                // its callback never runs. WCF has no such cut-off and would send the call.
                if (client.generation != Dispatcher.Generation) return result;
                var channel = client.inner;
                var address = client.Endpoint.Address.Uri.ToString();
                var callbackInstance = client.CallbackInstance;
                if (channel.State == CommunicationState.Created) channel.OpenNow();
                var closed = channel.State == CommunicationState.Closed || channel.State == CommunicationState.Faulted || channel.State == CommunicationState.Closing;
                Dispatcher.Current.BeginInvoke(() =>
                {
                    try
                    {
                        if (closed) throw new CommunicationObjectAbortedException("The communication object cannot be used for communication because it is " + channel.State + ".");
                        result.Value = InProcessServices.Invoke(address, methodName, args, callbackInstance);
                    }
                    catch (Exception e) { result.Error = e; }
                    result.Complete();
                    if (callback != null) callback(result);
                });
                return result;
            }

            /// <summary>Returns the call's result, or throws its error.</summary>
            protected object EndInvoke(string methodName, object[] args, IAsyncResult result)
            {
                var call = (CallResult)result;
                if (!call.IsCompleted) call.AsyncWaitHandle.WaitOne();
                if (call.Error != null) throw call.Error;
                return call.Value;
            }

            public CommunicationState State { get { return client.inner.State; } }
            public event EventHandler Closed { add { client.inner.Closed += value; } remove { client.inner.Closed -= value; } }
            public event EventHandler Closing { add { client.inner.Closing += value; } remove { client.inner.Closing -= value; } }
            public event EventHandler Faulted { add { client.inner.Faulted += value; } remove { client.inner.Faulted -= value; } }
            public event EventHandler Opened { add { client.inner.Opened += value; } remove { client.inner.Opened -= value; } }
            public event EventHandler Opening { add { client.inner.Opening += value; } remove { client.inner.Opening -= value; } }
            public void Abort() { client.inner.Abort(); }
            public IAsyncResult BeginOpen(AsyncCallback callback, object state) { return client.inner.BeginOpen(callback, state); }
            public void EndOpen(IAsyncResult result) { client.inner.EndOpen(result); }
            public IAsyncResult BeginClose(AsyncCallback callback, object state) { return client.inner.BeginClose(callback, state); }
            public void EndClose(IAsyncResult result) { client.inner.EndClose(result); }
            public TProperty GetProperty<TProperty>() where TProperty : class { return client.inner.GetProperty<TProperty>(); }
            public TimeSpan OperationTimeout { get { return client.inner.OperationTimeout; } set { client.inner.OperationTimeout = value; } }
            public Uri Via { get { return client.inner.Via; } }
            public void Dispose() { client.inner.Dispose(); }
        }

        /// <summary>The state and events of the client's connection.</summary>
        sealed class InnerClientChannel : IClientChannel
        {
            readonly ClientBase<TChannel> client;
            /// <summary>
            /// OperationTimeout is only stored: nothing here fails a call that runs past it, while
            /// WCF ends such a call with a TimeoutException.
            /// </summary>
            internal InnerClientChannel(ClientBase<TChannel> client) { this.client = client; OperationTimeout = TimeSpan.FromMinutes(1); }

            public CommunicationState State { get; private set; }
            public event EventHandler Closed;
            public event EventHandler Closing;
            public event EventHandler Faulted;
            public event EventHandler Opened;
            public event EventHandler Opening;
            public TimeSpan OperationTimeout { get; set; }
            public Uri Via { get { return client.Endpoint.Address.Uri; } }

            internal void OpenNow()
            {
                State = CommunicationState.Opening;
                Opening?.Invoke(this, EventArgs.Empty);
                State = CommunicationState.Opened;
                Opened?.Invoke(this, EventArgs.Empty);
            }

            public void Abort()
            {
                if (State == CommunicationState.Closed) return;
                State = CommunicationState.Closed;
                TellClosed();
                // Only Closed is raised, where WCF's Abort also raises Closing on the way to
                // Closed.
                Closed?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>The service ends what was signed in through this client, as a server does when the channel closes.</summary>
            void TellClosed()
            {
                InProcessServices.ChannelClosed(client.Endpoint.Address.Uri.ToString(), client.CallbackInstance);
            }

            public IAsyncResult BeginOpen(AsyncCallback callback, object state)
            {
                var result = new CallResult(state);
                if (State != CommunicationState.Created)
                    throw new InvalidOperationException("The communication object cannot be opened in the " + State + " state.");
                State = CommunicationState.Opening;
                Opening?.Invoke(this, EventArgs.Empty);
                Dispatcher.Current.BeginInvoke(() =>
                {
                    if (State == CommunicationState.Opening)
                    {
                        State = CommunicationState.Opened;
                        Opened?.Invoke(this, EventArgs.Empty);
                    }
                    else result.Error = new CommunicationObjectAbortedException("The communication object was aborted while opening.");
                    result.Complete();
                    callback?.Invoke(result);
                });
                return result;
            }

            public void EndOpen(IAsyncResult result) { End(result); }

            public IAsyncResult BeginClose(AsyncCallback callback, object state)
            {
                var result = new CallResult(state);
                var wasOpen = State != CommunicationState.Closed;
                if (wasOpen)
                {
                    State = CommunicationState.Closing;
                    Closing?.Invoke(this, EventArgs.Empty);
                }
                Dispatcher.Current.BeginInvoke(() =>
                {
                    if (State == CommunicationState.Closing)
                    {
                        State = CommunicationState.Closed;
                        TellClosed();
                        Closed?.Invoke(this, EventArgs.Empty);
                    }
                    result.Complete();
                    callback?.Invoke(result);
                });
                return result;
            }

            public void EndClose(IAsyncResult result) { End(result); }

            static void End(IAsyncResult result)
            {
                var call = (CallResult)result;
                if (!call.IsCompleted) call.AsyncWaitHandle.WaitOne();
                if (call.Error != null) throw call.Error;
            }

            /// <summary>No binding here carries a cookie container or other channel property.</summary>
            public TProperty GetProperty<TProperty>() where TProperty : class { return null; }

            /// <summary>
            /// Dispose aborts here, where a WCF channel's Dispose closes it in the normal way.
            /// </summary>
            public void Dispose() { Abort(); }
        }
    }

    sealed class CallResult : IAsyncResult
    {
        readonly ManualResetEvent done = new ManualResetEvent(false);
        internal CallResult(object state) { AsyncState = state; }
        internal object Value;
        internal Exception Error;
        public object AsyncState { get; private set; }
        public WaitHandle AsyncWaitHandle { get { return done; } }
        public bool CompletedSynchronously { get { return false; } }
        public bool IsCompleted { get; private set; }
        internal void Complete() { IsCompleted = true; done.Set(); }
    }

    public class DuplexClientBase<TChannel> : ClientBase<TChannel> where TChannel : class
    {
        readonly InstanceContext callbackInstance;

        protected DuplexClientBase(InstanceContext callbackInstance) : base() { this.callbackInstance = callbackInstance; }
        protected DuplexClientBase(InstanceContext callbackInstance, string endpointConfigurationName) : base(endpointConfigurationName) { this.callbackInstance = callbackInstance; }
        protected DuplexClientBase(InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) { this.callbackInstance = callbackInstance; }
        protected DuplexClientBase(InstanceContext callbackInstance, string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) { this.callbackInstance = callbackInstance; }
        protected DuplexClientBase(InstanceContext callbackInstance, Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { this.callbackInstance = callbackInstance; }

        internal override object CallbackInstance { get { return callbackInstance?.GetServiceInstance(); } }
    }
}
