namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterClass", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class CharacterClass : EntityObject {
        
        private CharacterBase CharacterBaseField;
        
        private EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReferenceField;
        
        private Class ClassField;
        
        private EntityReferenceOfClassVT9tNevA ClassReferenceField;
        
        private string IdField;
        
        private bool IsMainClassField;
        
        private int LevelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CharacterBase CharacterBase {
            get {
                return this.CharacterBaseField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterBaseField, value) != true)) {
                    this.CharacterBaseField = value;
                    this.RaisePropertyChanged("CharacterBase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReference {
            get {
                return this.CharacterBaseReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterBaseReferenceField, value) != true)) {
                    this.CharacterBaseReferenceField = value;
                    this.RaisePropertyChanged("CharacterBaseReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Class Class {
            get {
                return this.ClassField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassField, value) != true)) {
                    this.ClassField = value;
                    this.RaisePropertyChanged("Class");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfClassVT9tNevA ClassReference {
            get {
                return this.ClassReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassReferenceField, value) != true)) {
                    this.ClassReferenceField = value;
                    this.RaisePropertyChanged("ClassReference");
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
        public bool IsMainClass {
            get {
                return this.IsMainClassField;
            }
            set {
                if ((this.IsMainClassField.Equals(value) != true)) {
                    this.IsMainClassField = value;
                    this.RaisePropertyChanged("IsMainClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
    }
}
