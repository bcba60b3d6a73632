using System.Linq;

namespace questnotesWebSite.ServiceReference1
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Board", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class Board : EntityObject
    {
        private string ActiveSoundField;
        
        private System.Collections.ObjectModel.ObservableCollection<BoardItem> BoardItemField;
        
        private System.Collections.ObjectModel.ObservableCollection<BoardVariable> BoardVariableField;
        
        private System.Collections.ObjectModel.ObservableCollection<Character> CharacterField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterMinimal> CharacterMinimalField;
        
        private string IdField;
        
        private string ImageField;
        
        private System.Nullable<bool> IsAllowActivateField;

        private bool IsInvokedEventField;
        
        private bool IsOpenedField;
        
        private bool IsSurpriseField;
        
        private System.Nullable<System.DateTime> LastVisitedField;
        
        private string NameField;
        
        private string OperatorIdField;

        private string OwnerScenarioIdField;
        
        private string PrivateIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<Room> RoomField;
        
        private int RoundField;
        
        private string SoundField;
        
        private System.Nullable<int> StepField;
        
        private System.Nullable<int> StepCountField;

        private questnotesWebSite.Manager.VariableManager<BoardVariable> variableManager;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveSound
        {
            get
            {
                return this.ActiveSoundField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ActiveSoundField, value) != true))
                {
                    this.ActiveSoundField = value;
                    this.RaisePropertyChanged("ActiveSound");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<BoardItem> BoardItem
        {
            get
            {
                return this.BoardItemField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BoardItemField, value) != true))
                {
                    this.BoardItemField = value;
                    this.RaisePropertyChanged("BoardItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<BoardVariable> BoardVariable
        {
            get
            {
                return this.BoardVariableField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BoardVariableField, value) != true))
                {
                    this.BoardVariableField = value;
                    this.RaisePropertyChanged("BoardVariable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Character> Character
        {
            get
            {
                return this.CharacterField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CharacterField, value) != true))
                {
                    this.CharacterField = value;
                    this.RaisePropertyChanged("Character");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterMinimal> CharacterMinimal
        {
            get
            {
                return this.CharacterMinimalField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CharacterMinimalField, value) != true))
                {
                    this.CharacterMinimalField = value;
                    this.RaisePropertyChanged("CharacterMinimal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdField, value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Image
        {
            get
            {
                return this.ImageField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ImageField, value) != true))
                {
                    this.ImageField = value;
                    this.RaisePropertyChanged("Image");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsAllowActivate
        {
            get
            {
                return this.IsAllowActivateField;
            }
            set
            {
                if ((this.IsAllowActivateField.Equals(value) != true))
                {
                    this.IsAllowActivateField = value;
                    this.RaisePropertyChanged("IsAllowActivate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInvokedEvent
        {
            get
            {
                return this.IsInvokedEventField;
            }
            set
            {
                if ((this.IsInvokedEventField.Equals(value) != true))
                {
                    this.IsInvokedEventField = value;
                    this.RaisePropertyChanged("IsInvokedEvent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOpened
        {
            get
            {
                return this.IsOpenedField;
            }
            set
            {
                if ((this.IsOpenedField.Equals(value) != true))
                {
                    this.IsOpenedField = value;
                    this.RaisePropertyChanged("IsOpened");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSurprise
        {
            get
            {
                return this.IsSurpriseField;
            }
            set
            {
                if ((this.IsSurpriseField.Equals(value) != true))
                {
                    this.IsSurpriseField = value;
                    this.RaisePropertyChanged("IsSurprise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastVisited
        {
            get
            {
                return this.LastVisitedField;
            }
            set
            {
                if ((this.LastVisitedField.Equals(value) != true))
                {
                    this.LastVisitedField = value;
                    this.RaisePropertyChanged("LastVisited");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorId
        {
            get
            {
                return this.OperatorIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OperatorIdField, value) != true))
                {
                    this.OperatorIdField = value;
                    this.RaisePropertyChanged("OperatorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerScenarioId
        {
            get
            {
                return this.OwnerScenarioIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OwnerScenarioIdField, value) != true))
                {
                    this.OwnerScenarioIdField = value;
                    this.RaisePropertyChanged("OwnerScenarioId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivateId
        {
            get
            {
                return this.PrivateIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PrivateIdField, value) != true))
                {
                    this.PrivateIdField = value;
                    this.RaisePropertyChanged("PrivateId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Room> Room
        {
            get
            {
                return this.RoomField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RoomField, value) != true))
                {
                    this.RoomField = value;
                    this.RaisePropertyChanged("Room");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Round
        {
            get
            {
                return this.RoundField;
            }
            set
            {
                if ((this.RoundField.Equals(value) != true))
                {
                    this.RoundField = value;
                    this.RaisePropertyChanged("Round");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sound
        {
            get
            {
                return this.SoundField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SoundField, value) != true))
                {
                    this.SoundField = value;
                    this.RaisePropertyChanged("Sound");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Step
        {
            get
            {
                return this.StepField;
            }
            set
            {
                if ((this.StepField.Equals(value) != true))
                {
                    this.StepField = value;
                    this.RaisePropertyChanged("Step");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StepCount
        {
            get
            {
                return this.StepCountField;
            }
            set
            {
                if ((this.StepCountField.Equals(value) != true))
                {
                    this.StepCountField = value;
                    this.RaisePropertyChanged("StepCount");
                }
            }
        }

        public string GetOriginalId()
        {
            if (this.Id.Contains("@"))
            {
                return this.Id.Remove(this.Id.IndexOf("@"));
            }
            return this.Id;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Manager.VariableManager<BoardVariable> VariableManager
        {
            get
            {
                if (this.variableManager == null)
                {
                    this.variableManager = new questnotesWebSite.Manager.VariableManager<BoardVariable>();
                    this.variableManager.Id = this.Id;
                    this.variableManager.VariableSource = this.BoardVariable;
                }
                return this.variableManager;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int LoginCount
        {
            get
            {
                return this.Character.Where(p => p.IsLogin).Count();
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int PlayerCount
        {
            get
            {
                return this.Character.Where(p => p.IsPlayerCharacter).Count();
            }
            set
            {
            }
        }

        public void SetPropertyChangedEvent()
        {
            this.Character.CollectionChanged += this.Character_CollectionChanged;
        }

        private void Character_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.RaisePropertyChanged("LoginCount");
            this.RaisePropertyChanged("PlayerCount");
        }
    }
}
