namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterItem", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class CharacterItem : EntityObject, questnotesWebSite.Interface.IDetailData, questnotesWebSite.Interface.IEffectableData, QuestNotesCommon.Interface.ISerializedCloneable {
        
        private BoardItem BoardItemField;
        
        private EntityReferenceOfBoardItemVT9tNevA BoardItemReferenceField;
        
        private CharacterBase CharacterBaseField;
        
        private EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReferenceField;
        
        private string EffectField;
        
        private string EquipEffectField;
        
        private string IdField;
        
        private bool IsTempField;
        
        private bool IsTempDeleteField;
        
        private Item ItemField;
        
        private EntityReferenceOfItemVT9tNevA ItemReferenceField;
        
        private ItemSeries ItemSeriesField;
        
        private EntityReferenceOfItemSeriesVT9tNevA ItemSeriesReferenceField;
        
        private int LevelField;
        
        private string LocalSourceIdField;
        
        private string NameField;

        private System.Collections.Generic.List<EffectData> effectListUse;

        private System.Collections.Generic.List<EffectData> effectListEquip;

        private questnotesWebSite.Data.RevisionData revisionData;

        private System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> supportEffects;

        private System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> supportEffectsEquip;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BoardItem BoardItem {
            get {
                return this.BoardItemField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardItemField, value) != true)) {
                    this.BoardItemField = value;
                    this.RaisePropertyChanged("BoardItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfBoardItemVT9tNevA BoardItemReference {
            get {
                return this.BoardItemReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardItemReferenceField, value) != true)) {
                    this.BoardItemReferenceField = value;
                    this.RaisePropertyChanged("BoardItemReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Effect {
            get {
                return this.EffectField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectField, value) != true)) {
                    this.EffectField = value;
                    this.RaisePropertyChanged("Effect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipEffect {
            get {
                return this.EquipEffectField;
            }
            set {
                if ((object.ReferenceEquals(this.EquipEffectField, value) != true)) {
                    this.EquipEffectField = value;
                    this.RaisePropertyChanged("EquipEffect");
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
        public bool IsTemp {
            get {
                return this.IsTempField;
            }
            set {
                if ((this.IsTempField.Equals(value) != true)) {
                    this.IsTempField = value;
                    this.RaisePropertyChanged("IsTemp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTempDelete {
            get {
                return this.IsTempDeleteField;
            }
            set {
                if ((this.IsTempDeleteField.Equals(value) != true)) {
                    this.IsTempDeleteField = value;
                    this.RaisePropertyChanged("IsTempDelete");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Item Item {
            get {
                return this.ItemField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemField, value) != true)) {
                    this.ItemField = value;
                    this.RaisePropertyChanged("Item");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfItemVT9tNevA ItemReference {
            get {
                return this.ItemReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemReferenceField, value) != true)) {
                    this.ItemReferenceField = value;
                    this.RaisePropertyChanged("ItemReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ItemSeries ItemSeries {
            get {
                return this.ItemSeriesField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemSeriesField, value) != true)) {
                    this.ItemSeriesField = value;
                    this.RaisePropertyChanged("ItemSeries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfItemSeriesVT9tNevA ItemSeriesReference {
            get {
                return this.ItemSeriesReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemSeriesReferenceField, value) != true)) {
                    this.ItemSeriesReferenceField = value;
                    this.RaisePropertyChanged("ItemSeriesReference");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalSourceId {
            get {
                return this.LocalSourceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalSourceIdField, value) != true)) {
                    this.LocalSourceIdField = value;
                    this.RaisePropertyChanged("LocalSourceId");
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

        public bool CanEquip(QuestNotesCommon.Message.EquipPositions posiiton)
        {
            if (this.Item.ItemType == questnotesWebSite.Enums.ItemType.Body && posiiton == QuestNotesCommon.Message.EquipPositions.Protective)
            {
                return true;
            }
            if (this.Item.ItemType == questnotesWebSite.Enums.ItemType.Accessory && (posiiton == QuestNotesCommon.Message.EquipPositions.Sub || posiiton == QuestNotesCommon.Message.EquipPositions.Sub2 || posiiton == QuestNotesCommon.Message.EquipPositions.Sub3))
            {
                return true;
            }
            if (this.Item.ItemType == questnotesWebSite.Enums.ItemType.Foot && posiiton == QuestNotesCommon.Message.EquipPositions.ProtectiveFoot)
            {
                return true;
            }
            if (this.Item.ItemType == questnotesWebSite.Enums.ItemType.Head && posiiton == QuestNotesCommon.Message.EquipPositions.ProtectiveHead)
            {
                return true;
            }
            if ((posiiton == QuestNotesCommon.Message.EquipPositions.Right || posiiton == QuestNotesCommon.Message.EquipPositions.Left) && (this.Item.SizeType == questnotesWebSite.Enums.SizeType.L || this.Item.SizeType == questnotesWebSite.Enums.SizeType.M || this.Item.SizeType == questnotesWebSite.Enums.SizeType.S))
            {
                return true;
            }
            return false;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CharacterBase CharacterBase
        {
            get
            {
                return this.CharacterBaseField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CharacterBaseField, value) != true))
                {
                    this.CharacterBaseField = value;
                    this.RaisePropertyChanged("CharacterBase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReference
        {
            get
            {
                return this.CharacterBaseReferenceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.CharacterBaseReferenceField, value) != true))
                {
                    this.CharacterBaseReferenceField = value;
                    this.RaisePropertyChanged("CharacterBaseReference");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<EffectData> EffectListUse
        {
            get
            {
                if ((this.effectListUse != null))
                {
                    return this.effectListUse;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.Effect))
                    {
                        this.effectListUse = new System.Collections.Generic.List<EffectData>();
                        return this.effectListUse;
                    }
                    else
                    {
                        try
                        {
                            System.Collections.Generic.List<EffectData> Value = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.Effect);
                            this.effectListUse = Value ?? new System.Collections.Generic.List<EffectData>();
                            return this.effectListUse;
                        }
                        catch
                        {
                            this.effectListUse = new System.Collections.Generic.List<EffectData>();
                            return this.effectListUse;
                        }
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<EffectData> EffectListEquip
        {
            get
            {
                if ((this.effectListEquip != null))
                {
                    return this.effectListEquip;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.EquipEffect))
                    {
                        this.effectListEquip = new System.Collections.Generic.List<EffectData>();
                        return this.effectListEquip;
                    }
                    else
                    {
                        try
                        {
                            System.Collections.Generic.List<EffectData> Value = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.EquipEffect);
                            this.effectListEquip = Value ?? new System.Collections.Generic.List<EffectData>();
                            return this.effectListEquip;
                        }
                        catch
                        {
                            this.effectListEquip = new System.Collections.Generic.List<EffectData>();
                            return this.effectListEquip;
                        }
                    }
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Price
        {
            get
            {
                int value = this.Item.Price;
                if (this.ItemSeries != null)
                {
                    value = value + this.ItemSeries.Price;
                }
                for (int i = 1; i < this.Level; i++)
                {
                    value = (int)(value * 1.2);
                }
                return value;
            }
        }
        

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Data.RevisionData RevisionData { get => revisionData; set => revisionData = value; }

        public void UseItem()
        {
            if (this != null && this.Item.EffectListUse.Count != 0)
            {
                ActionData action = new ActionData();
                action.ActionType = ActionType.Item;
                action.EffectableDataId = this.Id;
                action.CharacterId = questnotesWebSite.Manager.UserDataManager.UsingCharacter.Id;
                action.EffectableData = this;
                if (questnotesWebSite.Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.Normal || questnotesWebSite.Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.NormalSelectTarget)
                {
                    action.NormalAction(true);
                }
                else if (questnotesWebSite.Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.Active || questnotesWebSite.Manager.UserDataManager.Mode == questnotesWebSite.Enums.ModeType.ActiveSelectTarget)
                {
                    action.ActiveAction(true);
                }
            }
        }

        public CharacterItem()
        {
            RevisionData = new questnotesWebSite.Data.RevisionData();
        }

        [OnDeserialized]
        public void OnDeserialized(StreamingContext context)
        {
            RevisionData = new questnotesWebSite.Data.RevisionData();
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> SupportEffects
        {
            get => supportEffects;
            set => supportEffects = value;
        }
        

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> SupportEffectsEquip
        {
            get => supportEffectsEquip;
            set => supportEffectsEquip = value;
        }
        

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<EffectData> EffectListUseTotal
        {
            get
            {
                System.Collections.Generic.List<EffectData> value = new System.Collections.Generic.List<EffectData>();
                value.AddRange(EffectListUse);
                if (ItemSeries != null)
                    value.AddRange(ItemSeries.EffectListUse);
                value.AddRange(Item.EffectListUse);
                return value;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<EffectData> EffectListEquipTotal
        {
            get
            {
                System.Collections.Generic.List<EffectData> value = new System.Collections.Generic.List<EffectData>();
                value.AddRange(EffectListEquip);
                if (ItemSeries != null)
                    value.AddRange(ItemSeries.EffectListEquip);
                value.AddRange(Item.EffectListEquip);
                return value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TextRight
        {
            get
            {
                return "";
            }
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.ServiceReference1.ActionType ActionType
        {
            get
            {
                return ActionType.Item;
            }
        }

        public override string ToString()
        {
            return ((questnotesWebSite.Interface.IDetailData)this).Name;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.Name
        {
            get
            {
                string ItemSeriesName = "";
                if (ItemSeries != null)
                {
                    if (Item != null)
                        ItemSeriesName = string.Format(ItemSeries.Header, Item.Name);
                }
                else
                {
                    if (Item != null)
                        ItemSeriesName = Item.Name;
                }
                if (string.IsNullOrEmpty(Name))
                {
                    return ItemSeriesName;
                }
                else
                {
                    return string.Format(Name, ItemSeriesName);
                }
            }
        }

        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent()
        {
            return Item.GetContent(EffectListUseTotal, EffectListEquipTotal);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TypeText
        {
            get
            {
                if (Item != null)
                {
                    return "アイテム - " + QuestNotesCommon.Attribute.LabeledEnumAttribute.GetLabel(Item.ItemType);
                }
                return null;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        string questnotesWebSite.Interface.IDetailData.ImageUrl
        {
            get
            {
                if (Item != null)
                {
                    return Item.Image;
                }
                return null;
            }
        }
                
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.Id
        {
            get
            {
                return Id;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.IllustratorName
        {
            get
            {
                if (Item != null)
                {
                    return Item.Illustrator;
                }
                return null;
            }
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Uri ThumbnailImageUri
        {
            get
            {
                return questnotesWebSite.Utility.ItemUtility.GetItemUri(Item);
            }
        }

        public string GetHelpText()
        {
            System.Windows.Controls.TextBlock textblock = Item.GetContent(EffectListUseTotal, EffectListEquipTotal) as System.Windows.Controls.TextBlock;
            return textblock.Text;
        }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EffectText
        {
            get
            {
                return Item.EffectText;
            }
        }
        
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Speed
        {
            get
            {
                return 0;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<EffectData> EffectList
        {
            get
            {
                return EffectListUseTotal;
            }
        }

        public void RefreshRevision(Character characterOwner, ActionData action)
        {
            this.SupportEffects = new System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect>();
            this.RevisionData = new questnotesWebSite.Data.RevisionData();
            this.RevisionData.ApplyRevisionEffect(this.EffectListUse, characterOwner, this.SupportEffects, action);
        }
    }
}
