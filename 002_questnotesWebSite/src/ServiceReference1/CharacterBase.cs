namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterBase", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class CharacterBase : EntityObject, questnotesWebSite.Interface.IDetailData, QuestNotesCommon.Interface.ISerializedCloneable {
        private string AIField;
        
        private string AIDefaultField;
        
        private string AIReactionField;
        
        private int AgeField;
        
        private int AgilityField;
        
        private string AttributeField;
        
        private string BossCharacterIdField;
        
        private System.Collections.ObjectModel.ObservableCollection<Character> CharacterField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterClass> CharacterClassField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterItem> CharacterItemField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterSkill> CharacterSkillField;
        
        private int ConstitutionField;
        
        private string CreatorField;
        
        private string DescriptionField;
        
        private int DexterityField;
        
        private System.Collections.ObjectModel.ObservableCollection<Drop> DropField;
        
        private string EquipLeftField;
        
        private string EquipProtectiveField;
        
        private string EquipProtective2Field;
        
        private string EquipProtective3Field;
        
        private string EquipRightField;
        
        private string EquipSubField;
        
        private string EquipSub2Field;
        
        private string EquipSub3Field;
        
        private string FaceImageField;
        
        private string IdField;
        
        private string IllustratorField;
        
        private string ImageField;
        
        private int IntelligenceField;
        
        private bool IsPlayerCharacterField;
        
        private bool IsSharableField;
        
        private int LevelField;
        
        private string MessageField;
        
        private string NameField;
        
        private string RareCharacterIdField;
        
        private string RevisionField;
        
        private string RoomField;
        
        private int SenseField;
        
        private System.Nullable<bool> SexField;
        
        private int SideField;
        
        private int StrengthField;
        
        private int TypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AI {
            get {
                return this.AIField;
            }
            set {
                if ((object.ReferenceEquals(this.AIField, value) != true)) {
                    this.AIField = value;
                    this.RaisePropertyChanged("AI");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AIDefault {
            get {
                return this.AIDefaultField;
            }
            set {
                if ((object.ReferenceEquals(this.AIDefaultField, value) != true)) {
                    this.AIDefaultField = value;
                    this.RaisePropertyChanged("AIDefault");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AIReaction {
            get {
                return this.AIReactionField;
            }
            set {
                if ((object.ReferenceEquals(this.AIReactionField, value) != true)) {
                    this.AIReactionField = value;
                    this.RaisePropertyChanged("AIReaction");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Age {
            get {
                return this.AgeField;
            }
            set {
                if ((this.AgeField.Equals(value) != true)) {
                    this.AgeField = value;
                    this.RaisePropertyChanged("Age");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Agility {
            get {
                return this.AgilityField;
            }
            set {
                if ((this.AgilityField.Equals(value) != true)) {
                    this.AgilityField = value;
                    this.RaisePropertyChanged("Agility");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Attribute {
            get {
                return this.AttributeField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeField, value) != true)) {
                    this.AttributeField = value;
                    this.RaisePropertyChanged("Attribute");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BossCharacterId {
            get {
                return this.BossCharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BossCharacterIdField, value) != true)) {
                    this.BossCharacterIdField = value;
                    this.RaisePropertyChanged("BossCharacterId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.ObjectModel.ObservableCollection<Character> Character {
            get {
                return this.CharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterField, value) != true)) {
                    this.CharacterField = value;
                    this.RaisePropertyChanged("Character");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterClass> CharacterClass {
            get {
                return this.CharacterClassField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterClassField, value) != true)) {
                    this.CharacterClassField = value;
                    this.RaisePropertyChanged("CharacterClass");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterItem> CharacterItem {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterSkill> CharacterSkill {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Constitution {
            get {
                return this.ConstitutionField;
            }
            set {
                if ((this.ConstitutionField.Equals(value) != true)) {
                    this.ConstitutionField = value;
                    this.RaisePropertyChanged("Constitution");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Dexterity {
            get {
                return this.DexterityField;
            }
            set {
                if ((this.DexterityField.Equals(value) != true)) {
                    this.DexterityField = value;
                    this.RaisePropertyChanged("Dexterity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Drop> Drop {
            get {
                return this.DropField;
            }
            set {
                if ((object.ReferenceEquals(this.DropField, value) != true)) {
                    this.DropField = value;
                    this.RaisePropertyChanged("Drop");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipLeft {
            get {
                return this.EquipLeftField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipLeftField, value) != true)) {
                    this.EquipLeftField = value;
                    this.RaisePropertyChanged("EquipLeft");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipProtective {
            get {
                return this.EquipProtectiveField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipProtectiveField, value) != true)) {
                    this.EquipProtectiveField = value;
                    this.RaisePropertyChanged("EquipProtective");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipProtective2 {
            get {
                return this.EquipProtective2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EquipProtective2Field, value) != true)) {
                    this.EquipProtective2Field = value;
                    this.RaisePropertyChanged("EquipProtective2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipProtective3 {
            get {
                return this.EquipProtective3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EquipProtective3Field, value) != true)) {
                    this.EquipProtective3Field = value;
                    this.RaisePropertyChanged("EquipProtective3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipRight {
            get {
                return this.EquipRightField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipRightField, value) != true)) {
                    this.EquipRightField = value;
                    this.RaisePropertyChanged("EquipRight");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipSub {
            get {
                return this.EquipSubField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipSubField, value) != true)) {
                    this.EquipSubField = value;
                    this.RaisePropertyChanged("EquipSub");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipSub2 {
            get {
                return this.EquipSub2Field;
            }
            set {
                if ((object.ReferenceEquals(this.EquipSub2Field, value) != true)) {
                    this.EquipSub2Field = value;
                    this.RaisePropertyChanged("EquipSub2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipSub3 {
            get {
                return this.EquipSub3Field;
            }
            set {
                if ((object.ReferenceEquals(this.EquipSub3Field, value) != true)) {
                    this.EquipSub3Field = value;
                    this.RaisePropertyChanged("EquipSub3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FaceImage {
            get {
                return this.FaceImageField;
            }
            set {
                if ((object.ReferenceEquals(this.FaceImageField, value) != true)) {
                    this.FaceImageField = value;
                    this.RaisePropertyChanged("FaceImage");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Intelligence {
            get {
                return this.IntelligenceField;
            }
            set {
                if ((this.IntelligenceField.Equals(value) != true)) {
                    this.IntelligenceField = value;
                    this.RaisePropertyChanged("Intelligence");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPlayerCharacter {
            get {
                return this.IsPlayerCharacterField;
            }
            set {
                if ((this.IsPlayerCharacterField.Equals(value) != true)) {
                    this.IsPlayerCharacterField = value;
                    this.RaisePropertyChanged("IsPlayerCharacter");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RareCharacterId {
            get {
                return this.RareCharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RareCharacterIdField, value) != true)) {
                    this.RareCharacterIdField = value;
                    this.RaisePropertyChanged("RareCharacterId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Revision {
            get {
                return this.RevisionField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionField, value) != true)) {
                    this.RevisionField = value;
                    this.RaisePropertyChanged("Revision");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Room {
            get {
                return this.RoomField;
            }
            set {
                if ((object.ReferenceEquals(this.RoomField, value) != true)) {
                    this.RoomField = value;
                    this.RaisePropertyChanged("Room");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Sense {
            get {
                return this.SenseField;
            }
            set {
                if ((this.SenseField.Equals(value) != true)) {
                    this.SenseField = value;
                    this.RaisePropertyChanged("Sense");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Sex {
            get {
                return this.SexField;
            }
            set {
                if ((this.SexField.Equals(value) != true)) {
                    this.SexField = value;
                    this.RaisePropertyChanged("Sex");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Side {
            get {
                return this.SideField;
            }
            set {
                if ((this.SideField.Equals(value) != true)) {
                    this.SideField = value;
                    this.RaisePropertyChanged("Side");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Strength {
            get {
                return this.StrengthField;
            }
            set {
                if ((this.StrengthField.Equals(value) != true)) {
                    this.StrengthField = value;
                    this.RaisePropertyChanged("Strength");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        public CharacterBase()
            : base() {
            this.Side = 1;
        }

        public override string ToString() {
            if (string.IsNullOrEmpty(this.Name)) {
                return "[NoName]";
            }
            return this.Name;
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        public questnotesWebSite.Enums.CharacterType CharacterType {
            get {
                return ((questnotesWebSite.Enums.CharacterType)(Enum.ToObject(typeof(questnotesWebSite.Enums.CharacterType), this.Type)));
            }
            set {
                this.Type = ((int)(value));
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> aiItemsReaction = null;

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> AIItemsReaction {
            get {
                if ((this.aiItemsReaction != null)) {
                    return this.aiItemsReaction;
                }
                if (string.IsNullOrEmpty(this.AIReaction)) {
                    this.aiItemsReaction = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aiItemsReaction;
                }
                try {
                    System.Collections.Generic.List<questnotesWebSite.Data.AI.AIItem> list = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<questnotesWebSite.Data.AI.AIItem>(this.AIReaction);
                    this.aiItemsReaction = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>(list);
                    return this.aiItemsReaction;
                } catch {
                    this.aiItemsReaction = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aiItemsReaction;
                }
            }
            set {
                this.aiItemsReaction = value;
                if ((value != null)) {
                    var str = QuestNotesCommon.Utility.SerializeUtility.SerializeList(value);
                    this.AIReaction = str;
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> aIItems = null;

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> AIItems {
            get {
                if ((this.aIItems != null)) {
                    return this.aIItems;
                }
                if (string.IsNullOrEmpty(this.AI)) {
                    this.aIItems = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aIItems;
                }
                try {
                    System.Collections.Generic.List<questnotesWebSite.Data.AI.AIItem> list = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<questnotesWebSite.Data.AI.AIItem>(this.AI);
                    this.aIItems = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>(list);
                    return this.aIItems;
                } catch {
                    this.aIItems = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aIItems;
                }
            }
            set {
                this.aIItems = value;
                if ((value != null)) {
                    var str = QuestNotesCommon.Utility.SerializeUtility.SerializeList(value);
                    this.AI = str;
                }
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> aIItemsDefault = null;

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem> AIItemsDefault {
            get {
                if ((this.aIItemsDefault != null)) {
                    return this.aIItemsDefault;
                }
                if (string.IsNullOrEmpty(this.AIDefault)) {
                    this.aIItemsDefault = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aIItemsDefault;
                }
                try {
                    System.Collections.Generic.List<questnotesWebSite.Data.AI.AIItem> list = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<questnotesWebSite.Data.AI.AIItem>(this.AIDefault);
                    this.aIItemsDefault = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>(list);
                    return this.aIItemsDefault;
                } catch {
                    this.aIItemsDefault = new System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.Data.AI.AIItem>();
                    return this.aIItemsDefault;
                }
            }
            set {
                this.aIItemsDefault = value;
                if ((value != null)) {
                    var str = QuestNotesCommon.Utility.SerializeUtility.SerializeList(value);
                    this.AIDefault = str;
                }
            }
        }

        private questnotesWebSite.Data.RevisionData revisionData = null;

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        public questnotesWebSite.Data.RevisionData RevisionData {
            get {
                if ((this.revisionData != null)) {
                    return this.revisionData;
                }
                if (string.IsNullOrEmpty(this.Revision)) {
                    this.revisionData = new questnotesWebSite.Data.RevisionData();
                    this.revisionData.Will = 3;
                    this.revisionData.AP = 7;
                    return this.revisionData;
                }
                try {
                    this.revisionData = QuestNotesCommon.Utility.SerializeUtility.Deserialize<questnotesWebSite.Data.RevisionData>(this.Revision);
                    return this.revisionData;
                } catch {
                    this.revisionData = new questnotesWebSite.Data.RevisionData();
                    this.revisionData.Will = 3;
                    this.revisionData.AP = 7;
                    return this.revisionData;
                }
            }
            set {
                this.revisionData = value;
                if ((value != null)) {
                    var str = QuestNotesCommon.Utility.SerializeUtility.Serialize(value);
                    this.Revision = str;
                }
            }
        }

        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent() {
            return new questnotesWebSite.Controls.CharacterDescriptionControl(new Character() { CharacterBase = this, });
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        string questnotesWebSite.Interface.IDetailData.TypeText {
            get {
                return ("キャラクター - " 
                            + QuestNotesCommon.Attribute.LabeledEnumAttribute.GetLabel(this.CharacterType));
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        string questnotesWebSite.Interface.IDetailData.ImageUrl {
            get {
                return this.Image;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        string questnotesWebSite.Interface.IDetailData.Id {
            get {
                return this.Id;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        string questnotesWebSite.Interface.IDetailData.IllustratorName {
            get {
                return this.Illustrator;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        string questnotesWebSite.Interface.IDetailData.TextRight {
            get {
                return ("Level " 
                            + this.Level.ToString());
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        [IgnoreDataMemberAttribute]
        System.Uri questnotesWebSite.Interface.IDetailData.ThumbnailImageUri {
            get {
                return questnotesWebSite.Extend.UriExtend.CreateOrDefault(this.FaceImage);
            }
        }

        /// <summary>
        /// ヘルプテキストを返します。
        /// </summary>
        public string GetHelpText() {
            return string.Format("[{0}]{1}", this.Name, this.Description);
        }
    }
}
