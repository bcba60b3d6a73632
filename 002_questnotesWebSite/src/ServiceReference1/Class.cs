namespace questnotesWebSite.ServiceReference1
{
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Class", Namespace = "http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference = true)]
    public class Class : EntityObject
    {
        private string AutoAcquisitionSkillField;

        private System.Collections.ObjectModel.ObservableCollection<CharacterClass> CharacterClassField;

        private string CreatorField;

        private string DescriptionField;

        private string IdField;

        private bool IsSharableField;

        private string NameField;

        private string RequireClassField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutoAcquisitionSkill
        {
            get
            {
                return this.AutoAcquisitionSkillField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AutoAcquisitionSkillField, value) != true))
                {
                    this.AutoAcquisitionSkillField = value;
                    this.RaisePropertyChanged("AutoAcquisitionSkill");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterClass> CharacterClass
        {
            get
            {
                return this.CharacterClassField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CharacterClassField, value) != true))
                {
                    this.CharacterClassField = value;
                    this.RaisePropertyChanged("CharacterClass");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Creator
        {
            get
            {
                return this.CreatorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CreatorField, value) != true))
                {
                    this.CreatorField = value;
                    this.RaisePropertyChanged("Creator");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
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
        public bool IsSharable
        {
            get
            {
                return this.IsSharableField;
            }
            set
            {
                if ((this.IsSharableField.Equals(value) != true))
                {
                    this.IsSharableField = value;
                    this.RaisePropertyChanged("IsSharable");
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
        public string RequireClass
        {
            get
            {
                return this.RequireClassField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RequireClassField, value) != true))
                {
                    this.RequireClassField = value;
                    this.RaisePropertyChanged("RequireClass");
                }
            }
        }
    }
}
