namespace questnotesWebSite.ServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardItem", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class BoardItem : EntityObject {
        
        private Board BoardField;
        
        private EntityReferenceOfBoardVT9tNevA BoardReferenceField;
        
        private CharacterItem CharacterItemField;
        
        private EntityReferenceOfCharacterItemVT9tNevA CharacterItemReferenceField;
        
        private string IdField;
        
        private int LocationXField;
        
        private int LocationYField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Board Board {
            get {
                return this.BoardField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardField, value) != true)) {
                    this.BoardField = value;
                    this.RaisePropertyChanged("Board");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfBoardVT9tNevA BoardReference {
            get {
                return this.BoardReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardReferenceField, value) != true)) {
                    this.BoardReferenceField = value;
                    this.RaisePropertyChanged("BoardReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CharacterItem CharacterItem {
            get {
                return this.CharacterItemField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterItemField, value) != true)) {
                    this.CharacterItemField = value;
                    this.RaisePropertyChanged("CharacterItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfCharacterItemVT9tNevA CharacterItemReference {
            get {
                return this.CharacterItemReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterItemReferenceField, value) != true)) {
                    this.CharacterItemReferenceField = value;
                    this.RaisePropertyChanged("CharacterItemReference");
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
        public int LocationX {
            get {
                return this.LocationXField;
            }
            set {
                if ((this.LocationXField.Equals(value) != true)) {
                    this.LocationXField = value;
                    this.RaisePropertyChanged("LocationX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationY {
            get {
                return this.LocationYField;
            }
            set {
                if ((this.LocationYField.Equals(value) != true)) {
                    this.LocationYField = value;
                    this.RaisePropertyChanged("LocationY");
                }
            }
        }
    }
}
