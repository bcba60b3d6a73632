namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Skill", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public partial class Skill : questnotesWebSite.ServiceReference1.EntityObject, questnotesWebSite.Interface.IDetailData, QuestNotesCommon.Interface.ISerializedCloneable {
        
        private int WillField;
        
        private int APField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterSkill> CharacterSkillField;
        
        private string CreatorField;
        
        private int DelayField;
        
        private string DescriptionField;
        
        private string EffectField;
        
        private string EffectTextField;
        
        private int HitField;
        
        private int HitDiceField;
        
        private string IdField;
        
        private string IllustratorField;
        
        private string ImageField;

        private string InheritField;
        
        private bool IsEnableUserLevelupField;
        
        private bool IsRangeFixedField;
        
        private bool IsSharableField;
        
        private bool IsSpellField;
        
        private int MaxLevelField;
        
        private string NameField;
        
        private int RangeField;
        
        private string RequireClassField;
        
        private int SPField;
        
        private questnotesWebSite.ServiceReference1.SkillTimingType SkillTimingTypeField;
        
        private questnotesWebSite.ServiceReference1.SkillType SkillTypeField;
        
        private int SpeedField;
        
        private string ThumbnailUrlField;

        private int TimingTypeField;

        private int TypeField;
        
        private int WaitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Will {
            get {
                return this.WillField;
            }
            set {
                if ((this.WillField.Equals(value) != true)) {
                    this.WillField = value;
                    this.RaisePropertyChanged("Will");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AP {
            get {
                return this.APField;
            }
            set {
                if ((this.APField.Equals(value) != true)) {
                    this.APField = value;
                    this.RaisePropertyChanged("AP");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterSkill> CharacterSkill {
            get {
                return this.CharacterSkillField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterSkillField, value) != true)) {
                    this.CharacterSkillField = value;
                    this.RaisePropertyChanged("CharacterSkill");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Creator {
            get {
                return this.CreatorField;
            }
            set {
                if ((object.ReferenceEquals(this.CreatorField, value) != true)) {
                    this.CreatorField = value;
                    this.RaisePropertyChanged("Creator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Delay {
            get {
                return this.DelayField;
            }
            set {
                if ((this.DelayField.Equals(value) != true)) {
                    this.DelayField = value;
                    this.RaisePropertyChanged("Delay");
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
        public string Effect {
            get {
                return this.EffectField;
            }
            set {
                this.effectList = null;
                if ((object.ReferenceEquals(this.EffectField, value) != true)) {
                    this.EffectField = value;
                    this.RaisePropertyChanged("Effect");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EffectText {
            get {
                return this.EffectTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectTextField, value) != true)) {
                    this.EffectTextField = value;
                    this.RaisePropertyChanged("EffectText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Hit {
            get {
                return this.HitField;
            }
            set {
                if ((this.HitField.Equals(value) != true)) {
                    this.HitField = value;
                    this.RaisePropertyChanged("Hit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HitDice {
            get {
                return this.HitDiceField;
            }
            set {
                if ((this.HitDiceField.Equals(value) != true)) {
                    this.HitDiceField = value;
                    this.RaisePropertyChanged("HitDice");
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
        public string Illustrator {
            get {
                return this.IllustratorField;
            }
            set {
                if ((object.ReferenceEquals(this.IllustratorField, value) != true)) {
                    this.IllustratorField = value;
                    this.RaisePropertyChanged("Illustrator");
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
        public string Inherit {
            get {
                return this.InheritField;
            }
            set {
                if ((object.ReferenceEquals(this.InheritField, value) != true)) {
                    this.InheritField = value;
                    this.RaisePropertyChanged("Inherit");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnableUserLevelup {
            get {
                return this.IsEnableUserLevelupField;
            }
            set {
                if ((this.IsEnableUserLevelupField.Equals(value) != true)) {
                    this.IsEnableUserLevelupField = value;
                    this.RaisePropertyChanged("IsEnableUserLevelup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRangeFixed {
            get {
                return this.IsRangeFixedField;
            }
            set {
                if ((this.IsRangeFixedField.Equals(value) != true)) {
                    this.IsRangeFixedField = value;
                    this.RaisePropertyChanged("IsRangeFixed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSharable {
            get {
                return this.IsSharableField;
            }
            set {
                if ((this.IsSharableField.Equals(value) != true)) {
                    this.IsSharableField = value;
                    this.RaisePropertyChanged("IsSharable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSpell {
            get {
                return this.IsSpellField;
            }
            set {
                if ((this.IsSpellField.Equals(value) != true)) {
                    this.IsSpellField = value;
                    this.RaisePropertyChanged("IsSpell");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxLevel {
            get {
                return this.MaxLevelField;
            }
            set {
                if ((this.MaxLevelField.Equals(value) != true)) {
                    this.MaxLevelField = value;
                    this.RaisePropertyChanged("MaxLevel");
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
        public int Range {
            get {
                return this.RangeField;
            }
            set {
                if ((this.RangeField.Equals(value) != true)) {
                    this.RangeField = value;
                    this.RaisePropertyChanged("Range");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequireClass {
            get {
                return this.RequireClassField;
            }
            set {
                if ((object.ReferenceEquals(this.RequireClassField, value) != true)) {
                    this.RequireClassField = value;
                    this.RaisePropertyChanged("RequireClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SP {
            get {
                return this.SPField;
            }
            set {
                if ((this.SPField.Equals(value) != true)) {
                    this.SPField = value;
                    this.RaisePropertyChanged("SP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public questnotesWebSite.ServiceReference1.SkillType SkillType {
            get {
                return this.SkillTypeField;
            }
            set {
                if ((this.SkillTypeField.Equals(value) != true)) {
                    this.SkillTypeField = value;
                    this.RaisePropertyChanged("SkillType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Speed {
            get {
                return this.SpeedField;
            }
            set {
                if ((this.SpeedField.Equals(value) != true)) {
                    this.SpeedField = value;
                    this.RaisePropertyChanged("Speed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThumbnailUrl {
            get {
                return this.ThumbnailUrlField;
            }
            set {
                if ((object.ReferenceEquals(this.ThumbnailUrlField, value) != true)) {
                    this.ThumbnailUrlField = value;
                    this.RaisePropertyChanged("ThumbnailUrl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimingType {
            get {
                return this.TimingTypeField;
            }
            set {
                if ((this.TimingTypeField.Equals(value) != true)) {
                    this.TimingTypeField = value;
                    this.RaisePropertyChanged("TimingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Wait {
            get {
                return this.WaitField;
            }
            set {
                if ((this.WaitField.Equals(value) != true)) {
                    this.WaitField = value;
                    this.RaisePropertyChanged("Wait");
                }
            }
        }
    }
}
