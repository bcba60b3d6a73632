namespace questnotesWebSite.TwitterServiceReference {
    using System.Runtime.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessToken", Namespace="http://schemas.datacontract.org/2004/07/SilverTweet.TwitterConnection")]
    public partial class AccessToken : questnotesWebSite.TwitterServiceReference.AuthToken {
        
        private string PINField;
        
        private long UserIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIN {
            get {
                return this.PINField;
            }
            set {
                if ((object.ReferenceEquals(this.PINField, value) != true)) {
                    this.PINField = value;
                    this.RaisePropertyChanged("PIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/SilverTweet.TwitterConnection")]
    public partial class User : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Tweet", Namespace="http://schemas.datacontract.org/2004/07/SilverTweet.TwitterConnection")]
    public partial class Tweet : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ITwitterServiceChannel : questnotesWebSite.TwitterServiceReference.ITwitterService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TweetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public TweetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class TwitterServiceClient : System.ServiceModel.ClientBase<questnotesWebSite.TwitterServiceReference.ITwitterService>, questnotesWebSite.TwitterServiceReference.ITwitterService {
        
        private BeginOperationDelegate onBeginTweetDelegate;
        
        private EndOperationDelegate onEndTweetDelegate;
        
        private System.Threading.SendOrPostCallback onTweetCompletedDelegate;
        
        public TwitterServiceClient() {
        }
        
        public TwitterServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public event System.EventHandler<TweetCompletedEventArgs> TweetCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.TwitterServiceReference.ITwitterService.BeginGetAuthorizationUrl(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAuthorizationUrl(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthorizationUrlResponse questnotesWebSite.TwitterServiceReference.ITwitterService.EndGetAuthorizationUrl(System.IAsyncResult result) {
            return base.Channel.EndGetAuthorizationUrl(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.TwitterServiceReference.ITwitterService.BeginGetAccessToken(string pin, AuthToken authToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAccessToken(pin, authToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AccessToken questnotesWebSite.TwitterServiceReference.ITwitterService.EndGetAccessToken(System.IAsyncResult result) {
            return base.Channel.EndGetAccessToken(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.TwitterServiceReference.ITwitterService.BeginTweet(string text, AccessToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTweet(text, token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool questnotesWebSite.TwitterServiceReference.ITwitterService.EndTweet(System.IAsyncResult result) {
            return base.Channel.EndTweet(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.TwitterServiceReference.ITwitterService.BeginVerifyCredentials(AccessToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVerifyCredentials(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User questnotesWebSite.TwitterServiceReference.ITwitterService.EndVerifyCredentials(System.IAsyncResult result) {
            return base.Channel.EndVerifyCredentials(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult questnotesWebSite.TwitterServiceReference.ITwitterService.BeginGetTimeline(AccessToken token, System.Nullable<long> sinceId, System.Nullable<int> count, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTimeline(token, sinceId, count, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<Tweet> questnotesWebSite.TwitterServiceReference.ITwitterService.EndGetTimeline(System.IAsyncResult result) {
            return base.Channel.EndGetTimeline(result);
        }
        
        private System.IAsyncResult OnBeginTweet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string text = ((string)(inValues[0]));
            questnotesWebSite.TwitterServiceReference.AccessToken token = ((questnotesWebSite.TwitterServiceReference.AccessToken)(inValues[1]));
            return ((questnotesWebSite.TwitterServiceReference.ITwitterService)(this)).BeginTweet(text, token, callback, asyncState);
        }
        
        private object[] OnEndTweet(System.IAsyncResult result) {
            bool retVal = ((questnotesWebSite.TwitterServiceReference.ITwitterService)(this)).EndTweet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnTweetCompleted(object state) {
            if ((this.TweetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.TweetCompleted(this, new TweetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TweetAsync(string text, questnotesWebSite.TwitterServiceReference.AccessToken token) {
            this.TweetAsync(text, token, null);
        }
        
        public void TweetAsync(string text, questnotesWebSite.TwitterServiceReference.AccessToken token, object userState) {
            if ((this.onBeginTweetDelegate == null)) {
                this.onBeginTweetDelegate = new BeginOperationDelegate(this.OnBeginTweet);
            }
            if ((this.onEndTweetDelegate == null)) {
                this.onEndTweetDelegate = new EndOperationDelegate(this.OnEndTweet);
            }
            if ((this.onTweetCompletedDelegate == null)) {
                this.onTweetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTweetCompleted);
            }
            base.InvokeAsync(this.onBeginTweetDelegate, new object[] {
                        text,
                        token}, this.onEndTweetDelegate, this.onTweetCompletedDelegate, userState);
        }
        
        protected override questnotesWebSite.TwitterServiceReference.ITwitterService CreateChannel() {
            return new TwitterServiceClientChannel(this);
        }
        
        private class TwitterServiceClientChannel : ChannelBase<questnotesWebSite.TwitterServiceReference.ITwitterService>, questnotesWebSite.TwitterServiceReference.ITwitterService {
            
            public TwitterServiceClientChannel(System.ServiceModel.ClientBase<questnotesWebSite.TwitterServiceReference.ITwitterService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetAuthorizationUrl(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAuthorizationUrl", _args, callback, asyncState);
                return _result;
            }
            
            public AuthorizationUrlResponse EndGetAuthorizationUrl(System.IAsyncResult result) {
                object[] _args = new object[0];
                AuthorizationUrlResponse _result = ((AuthorizationUrlResponse)(base.EndInvoke("GetAuthorizationUrl", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAccessToken(string pin, AuthToken authToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = pin;
                _args[1] = authToken;
                System.IAsyncResult _result = base.BeginInvoke("GetAccessToken", _args, callback, asyncState);
                return _result;
            }
            
            public AccessToken EndGetAccessToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                AccessToken _result = ((AccessToken)(base.EndInvoke("GetAccessToken", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTweet(string text, AccessToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = text;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("Tweet", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndTweet(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("Tweet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginVerifyCredentials(AccessToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("VerifyCredentials", _args, callback, asyncState);
                return _result;
            }
            
            public User EndVerifyCredentials(System.IAsyncResult result) {
                object[] _args = new object[0];
                User _result = ((User)(base.EndInvoke("VerifyCredentials", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetTimeline(AccessToken token, System.Nullable<long> sinceId, System.Nullable<int> count, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = token;
                _args[1] = sinceId;
                _args[2] = count;
                System.IAsyncResult _result = base.BeginInvoke("GetTimeline", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<Tweet> EndGetTimeline(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Tweet> _result = ((System.Collections.ObjectModel.ObservableCollection<Tweet>)(base.EndInvoke("GetTimeline", _args, result)));
                return _result;
            }
        }
    }
}
