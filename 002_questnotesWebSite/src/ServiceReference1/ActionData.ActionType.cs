namespace questnotesWebSite.ServiceReference1 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionData", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    public partial class ActionData : questnotesWebSite.ServiceReference1.ActionDataBase {

        private questnotesWebSite.ServiceReference1.ActionType ActionTypeField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.ActionType ActionType {
            get {
                return this.ActionTypeField;
            }
            set {
                if ((this.ActionTypeField.Equals(value) != true)) {
                    this.ActionTypeField = value;
                    this.RaisePropertyChanged("ActionType");
                }
            }
        }
    }
}
