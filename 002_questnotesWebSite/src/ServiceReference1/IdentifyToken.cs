namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentifyToken", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    public class IdentifyToken : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string CharacterIdField;
        
        private string IdField;
        
        private string KeyField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CharacterId {
            get {
                return this.CharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterIdField, value) != true)) {
                    this.CharacterIdField = value;
                    this.RaisePropertyChanged("CharacterId");
                }
            }
        }

        [DataMember]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                if ((object.ReferenceEquals(this.IdField, value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [DataMember]
        public string Key{
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティが変更しました。
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
