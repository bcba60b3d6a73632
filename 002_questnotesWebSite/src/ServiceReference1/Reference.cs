namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    
    
    // Root of the service data contract hierarchy. The known type list lets the serializer accept
    // any of these derived entities wherever a StructuralObject is declared, so a new entity type
    // sent by the service must be listed here and on EntityObject. IsReference keeps object
    // identity, so shared or cyclic references between entities come through as one instance
    // rather than copies.
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StructuralObject", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses", IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(GlobalVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityObject))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Board))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardObject))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Room))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(PlayerCharacter))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterFriend))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterScenario))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Scenario))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemSeries))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Review))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Block))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Favorite))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ScenarioTag))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Tag))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Condition))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Party))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Character))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardItem))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterItem))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterBase))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterClass))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Class))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterSkill))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Skill))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Drop))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Item))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class StructuralObject : object, global::System.ComponentModel.INotifyPropertyChanged {
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // The handler is copied to a local first so a subscriber removed on another thread
            // between the null check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    // Base of every entity contract. Its name and namespace must stay as they are to match the
    // contract the service sends; changing either breaks deserialization of every derived entity.
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EntityObject", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses", IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Character))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Board))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterItem))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Item))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemSeries))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterBase))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(PlayerCharacter))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Room))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardObject))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterClass))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Class))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Scenario))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(GlobalVariable))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Review))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Block))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Favorite))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(ScenarioTag))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Tag))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterSkill))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Skill))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Drop))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterFriend))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterScenario))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Condition))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(Party))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardItem))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EntityObject : global::questnotesWebSite.ServiceReference1.StructuralObject {
        
        private EntityKey EntityKeyField;
        
        // Sent in data contract serialization but skipped by XmlSerializer.
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityKey EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                // A change is only raised when a different instance is assigned; setting the same
                // key object again raises nothing, even if its contents changed.
                if ((object.ReferenceEquals(this.EntityKeyField, value) != true)) {
                    this.EntityKeyField = value;
                    this.RaisePropertyChanged("EntityKey");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterQuestComplete", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesService")]
    public partial class CharacterQuestComplete : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int GetItemCntField;
        
        private int GetMoneyField;
        
        private int QuestIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GetItemCnt {
            get {
                return this.GetItemCntField;
            }
            set {
                if ((this.GetItemCntField.Equals(value) != true)) {
                    this.GetItemCntField = value;
                    this.RaisePropertyChanged("GetItemCnt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int GetMoney {
            get {
                return this.GetMoneyField;
            }
            set {
                if ((this.GetMoneyField.Equals(value) != true)) {
                    this.GetMoneyField = value;
                    this.RaisePropertyChanged("GetMoney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int QuestID {
            get {
                return this.QuestIDField;
            }
            set {
                if ((this.QuestIDField.Equals(value) != true)) {
                    this.QuestIDField = value;
                    this.RaisePropertyChanged("QuestID");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
