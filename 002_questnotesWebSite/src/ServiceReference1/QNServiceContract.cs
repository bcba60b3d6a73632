namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Scenario", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class Scenario : questnotesWebSite.ServiceReference1.EntityObject {
        
        private questnotesWebSite.Data.EventData requirementEvent;

        private questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.GlobalVariable> variableManager;

        private string BaseScenarioIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterScenario> CharacterScenarioField;
        
        private string DescriptionField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.GlobalVariable> GlobalVariableField;
        
        private string IdField;
        
        private string ImageField;
        
        private bool IsReleasedField;
        
        private System.Nullable<System.DateTime> LastUpdateField;
        
        private string MasterIdField;
        
        private string NameField;
        
        private bool NoReplayField;
        
        private string PasswordField;
        
        private int PlayCountField;
        
        private int RateCountField;
        
        private string RequirementField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Review> ReviewField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.ScenarioTag> ScenarioTagField;
        
        private string TargetField;
        
        private int TotalRateField;
        
        private string UrlField;

        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Data.EventData RequirementEvent {
            get {
                if( requirementEvent != null ) return requirementEvent;

                if( string.IsNullOrEmpty( this.Requirement ) )
                    return null;

                try {
                    var target = QuestNotesCommon.Utility.SerializeUtility.Deserialize<questnotesWebSite.Data.EventData>( this.Requirement );
                    this.requirementEvent = target;

                    return this.requirementEvent;
                } catch {
                    return null;
                }
            }
            set {
                this.requirementEvent = value;

                if( value != null ) {
                    var target = QuestNotesCommon.Utility.SerializeUtility.Serialize( this.requirementEvent );
                    this.Requirement = target;
                } else {
                    this.Requirement = null;
                }
            }
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.GlobalVariable> VariableManager {
            get {
                if( variableManager == null ) {
                    this.variableManager = new questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.GlobalVariable>();

                    this.variableManager.Id = this.Id;
                    this.variableManager.VariableSource = this.GlobalVariable;
                }

                return variableManager;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseScenarioId {
            get {
                return this.BaseScenarioIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseScenarioIdField, value) != true)) {
                    this.BaseScenarioIdField = value;
                    this.RaisePropertyChanged("BaseScenarioId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterScenario> CharacterScenario {
            get {
                return this.CharacterScenarioField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterScenarioField, value) != true)) {
                    this.CharacterScenarioField = value;
                    this.RaisePropertyChanged("CharacterScenario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.GlobalVariable> GlobalVariable {
            get {
                return this.GlobalVariableField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalVariableField, value) != true)) {
                    this.GlobalVariableField = value;
                    this.RaisePropertyChanged("GlobalVariable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Image {
            get {
                return this.ImageField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageField, value) != true)) {
                    this.ImageField = value;
                    this.RaisePropertyChanged("Image");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReleased {
            get {
                return this.IsReleasedField;
            }
            set {
                if ((this.IsReleasedField.Equals(value) != true)) {
                    this.IsReleasedField = value;
                    this.RaisePropertyChanged("IsReleased");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastUpdate {
            get {
                return this.LastUpdateField;
            }
            set {
                if ((this.LastUpdateField.Equals(value) != true)) {
                    this.LastUpdateField = value;
                    this.RaisePropertyChanged("LastUpdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterId {
            get {
                return this.MasterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MasterIdField, value) != true)) {
                    this.MasterIdField = value;
                    this.RaisePropertyChanged("MasterId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoReplay {
            get {
                return this.NoReplayField;
            }
            set {
                if ((this.NoReplayField.Equals(value) != true)) {
                    this.NoReplayField = value;
                    this.RaisePropertyChanged("NoReplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlayCount {
            get {
                return this.PlayCountField;
            }
            set {
                if ((this.PlayCountField.Equals(value) != true)) {
                    this.PlayCountField = value;
                    this.RaisePropertyChanged("PlayCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RateCount {
            get {
                return this.RateCountField;
            }
            set {
                if ((this.RateCountField.Equals(value) != true)) {
                    this.RateCountField = value;
                    this.RaisePropertyChanged("RateCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Requirement {
            get {
                return this.RequirementField;
            }
            set {
                if ((object.ReferenceEquals(this.RequirementField, value) != true)) {
                    this.RequirementField = value;
                    this.RaisePropertyChanged("Requirement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.Review> Review {
            get {
                return this.ReviewField;
            }
            set {
                if ((object.ReferenceEquals(this.ReviewField, value) != true)) {
                    this.ReviewField = value;
                    this.RaisePropertyChanged("Review");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.ScenarioTag> ScenarioTag {
            get {
                return this.ScenarioTagField;
            }
            set {
                if ((object.ReferenceEquals(this.ScenarioTagField, value) != true)) {
                    this.ScenarioTagField = value;
                    this.RaisePropertyChanged("ScenarioTag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Target {
            get {
                return this.TargetField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetField, value) != true)) {
                    this.TargetField = value;
                    this.RaisePropertyChanged("Target");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalRate {
            get {
                return this.TotalRateField;
            }
            set {
                if ((this.TotalRateField.Equals(value) != true)) {
                    this.TotalRateField = value;
                    this.RaisePropertyChanged("TotalRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this.UrlField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlField, value) != true)) {
                    this.UrlField = value;
                    this.RaisePropertyChanged("Url");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterScenario", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class CharacterScenario : questnotesWebSite.ServiceReference1.EntityObject {
        
        private questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.CharacterVariable> variableManager;

        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterVariable> CharacterVariableField;
        
        private System.Nullable<System.DateTime> DateField;
        
        private string IdField;
        
        private bool IsCompletedField;
        
        private int PlayCountField;
        
        private questnotesWebSite.ServiceReference1.PlayerCharacter PlayerCharacterField;
        
        private questnotesWebSite.ServiceReference1.EntityReferenceOfPlayerCharacterVT9tNevA PlayerCharacterReferenceField;
        
        private questnotesWebSite.ServiceReference1.QuestState QuestStateField;
        
        private questnotesWebSite.ServiceReference1.Scenario ScenarioField;
        
        private questnotesWebSite.ServiceReference1.EntityReferenceOfScenarioVT9tNevA ScenarioReferenceField;
        
        private int StateField;

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.CharacterVariable> VariableManager {
            get {
                if( variableManager == null ) {
                    this.variableManager = new questnotesWebSite.Manager.VariableManager<questnotesWebSite.ServiceReference1.CharacterVariable>();

                    this.variableManager.Id = this.Id;
                    this.variableManager.VariableSource = this.CharacterVariable;
                }

                return variableManager;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterVariable> CharacterVariable {
            get {
                return this.CharacterVariableField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterVariableField, value) != true)) {
                    this.CharacterVariableField = value;
                    this.RaisePropertyChanged("CharacterVariable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Date {
            get {
                return this.DateField;
            }
            set {
                if ((this.DateField.Equals(value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompleted {
            get {
                return this.IsCompletedField;
            }
            set {
                if ((this.IsCompletedField.Equals(value) != true)) {
                    this.IsCompletedField = value;
                    this.RaisePropertyChanged("IsCompleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PlayCount {
            get {
                return this.PlayCountField;
            }
            set {
                if ((this.PlayCountField.Equals(value) != true)) {
                    this.PlayCountField = value;
                    this.RaisePropertyChanged("PlayCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.PlayerCharacter PlayerCharacter {
            get {
                return this.PlayerCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerCharacterField, value) != true)) {
                    this.PlayerCharacterField = value;
                    this.RaisePropertyChanged("PlayerCharacter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.EntityReferenceOfPlayerCharacterVT9tNevA PlayerCharacterReference {
            get {
                return this.PlayerCharacterReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerCharacterReferenceField, value) != true)) {
                    this.PlayerCharacterReferenceField = value;
                    this.RaisePropertyChanged("PlayerCharacterReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.QuestState QuestState {
            get {
                return this.QuestStateField;
            }
            set {
                if ((this.QuestStateField.Equals(value) != true)) {
                    this.QuestStateField = value;
                    this.RaisePropertyChanged("QuestState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.Scenario Scenario {
            get {
                return this.ScenarioField;
            }
            set {
                if ((object.ReferenceEquals(this.ScenarioField, value) != true)) {
                    this.ScenarioField = value;
                    this.RaisePropertyChanged("Scenario");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.EntityReferenceOfScenarioVT9tNevA ScenarioReference {
            get {
                return this.ScenarioReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ScenarioReferenceField, value) != true)) {
                    this.ScenarioReferenceField = value;
                    this.RaisePropertyChanged("ScenarioReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int State {
            get {
                return this.StateField;
            }
            set {
                if ((this.StateField.Equals(value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
    }
}
