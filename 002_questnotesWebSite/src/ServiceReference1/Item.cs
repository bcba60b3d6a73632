namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Item", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class Item : EntityObject, questnotesWebSite.Interface.IDetailData, QuestNotesCommon.Interface.ISerializedCloneable {
        
        private bool CanOnShopField;
        
        private System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> CharacterItemField;
        
        private string CreatorField;
        
        private string DescriptionField;
        
        private string EffectField;
        
        private string EffectTextField;
        
        private string EquipEffectField;
        
        private string IdField;
        
        private string IllustratorField;
        
        private string ImageField;
        
        private bool IsSharableField;
        
        private string NameField;
        
        private int PriceField;
        
        private int SizeField;
        
        private string ThumbnailUrlField;
        
        private int TypeField;
        
        private int WeightField;
        
        System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> effectListEquip;

        System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> effectListUse;

        /// <summary>
        /// 店で売られていればtrue
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanOnShop {
            get {
                return this.CanOnShopField;
            }
            set {
                if ((this.CanOnShopField.Equals(value) != true)) {
                    this.CanOnShopField = value;
                    this.RaisePropertyChanged("CanOnShop");
                }
            }
        }
        
        /// <summary>
        /// キャラクターが所持するアイテムと対応づけた配列。非Save
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> CharacterItem {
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
        
        /// <summary>
        /// 説明文
        /// </summary>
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
        
        /// <summary>
        /// 使用時の効果。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Effect {
            get {
                return this.EffectField;
            }
            set {
                this.effectListUse = null;
                if ((object.ReferenceEquals(this.EffectField, value) != true)) {
                    this.EffectField = value;
                    this.RaisePropertyChanged("Effect");
                }
            }
        }
        
        /// <summary>
        /// 使用時の効果（テキスト）
        /// </summary>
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
        public string EquipEffect {
            get {
                return this.EquipEffectField;
            }
            set {
                this.effectListEquip = null;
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
        
        /// <summary>
        /// アイテムのイラストレーター
        /// </summary>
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
        
        /// <summary>
        /// 表示する画像URL
        /// </summary>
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
        
        /// <summary>
        /// 共有可能であればtrue
        /// </summary>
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
        
        /// <summary>
        /// アイテム名
        /// </summary>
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
        
        /// <summary>
        /// 売値
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        /// <summary>
        /// サイズ(enum
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Size {
            get {
                return this.SizeField;
            }
            set {
                if ((this.SizeField.Equals(value) != true)) {
                    this.SizeField = value;
                    this.RaisePropertyChanged("Size");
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
        
        /// <summary>
        /// アイテムの属性値。列挙型に合わせる。
        /// </summary>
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
        
        /// <summary>
        /// 重さ。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }

        /// <summary>
        /// スタックできるか。
        /// </summary>
        public bool IsEnableStack {
            get
            {
                if (ItemType == questnotesWebSite.Enums.ItemType.None)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 効果とステータスをもとに説明文を作成する。
        /// </summary>
        public System.Windows.FrameworkElement GetContent(System.Collections.Generic.IEnumerable<EffectData> effectUserTotal, System.Collections.Generic.IEnumerable<EffectData> effectEquipTotal)
        {
            var revisionData = new Data.RevisionData();

            var list = new System.Windows.Controls.TextBlock()
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                TextWrapping = System.Windows.TextWrapping.Wrap,
            };
            if (this.EffectListUse.Count != 0)
            {
                list.Inlines.Add(new System.Windows.Documents.Run { Text = "[使用]" });
                var runEffect = new System.Windows.Documents.Run
                {
                    Text = new Data.EffectStringBuilder { TimingType = SkillTimingType.Action }.GetEffectText(effectUserTotal, null, true)
                };
                list.Inlines.Add(runEffect);
                list.Inlines.Add(new System.Windows.Documents.LineBreak());
            }
            if (this.EffectListEquip.Count != 0)
            {
                list.Inlines.Add(new System.Windows.Documents.Run { Text = "[装備]" });
                var runEffect = new System.Windows.Documents.Run
                {
                    Text = new Data.EffectStringBuilder { TimingType = SkillTimingType.Passive }.GetEffectText(effectEquipTotal, null, true)
                };
                list.Inlines.Add(runEffect);
                list.Inlines.Add(new System.Windows.Documents.LineBreak());
                
                // 装備での補正分
                revisionData.ApplyRevisionEffect(this.EffectListEquip, null, new System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect>(), null);
            }


            var weightRun = new System.Windows.Documents.Run { Text = "重量：" + (this.Weight + revisionData.Weight) };
            list.Inlines.Add(weightRun);

            var sizeRun = new System.Windows.Documents.Run { Text = "　サイズ：" + this.SizeType };
            list.Inlines.Add(sizeRun);
            list.Inlines.Add(new System.Windows.Documents.LineBreak());

            // 説明文を末尾に表示する
            if (!string.IsNullOrEmpty(this.Description))
            {
                var runDescription = new System.Windows.Documents.Run
                {
                    Text = this.Description.Replace(@"\r\n", Environment.NewLine),
                    FontStyle = System.Windows.FontStyles.Italic,
                    Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Gray),
                };
                list.Inlines.Add(runDescription);
            }
            return list;
        }

        /// <summary>
        /// サイズ（シリアライズ拒否
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Enums.SizeType SizeType
        {
            get
            {
                return (questnotesWebSite.Enums.SizeType)Enum.ToObject(typeof(questnotesWebSite.Enums.SizeType), this.Size);
            }
            set
            {
                this.Size = (int)value;
            }
        }

        /// <summary>
        /// アイテム種別（シリアライズ拒否
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Enums.ItemType ItemType
        {
            get
            {
                return (questnotesWebSite.Enums.ItemType)Enum.ToObject(typeof(questnotesWebSite.Enums.ItemType), this.Type);
            }
            set
            {
                this.Type = (int)value;
            }
        }

        /// <summary>
        /// 装備時の効果。
        /// </summary> 
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListEquip
        {
            get
            {
                if (this.effectListEquip != null)
                {
                    return this.effectListEquip;
                }
                if (string.IsNullOrEmpty(this.EquipEffect))
                {
                    this.effectListEquip = new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListEquip;
                }
                try
                {
                    var list = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.EquipEffect);
                    this.effectListEquip = list ?? new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListEquip;
                }
                catch
                {
                    this.effectListEquip = new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListEquip;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListUse
        {
            get
            {
                if (this.effectListUse != null)
                {
                    return this.effectListUse;
                }
                if (string.IsNullOrEmpty(this.Effect))
                {
                    this.effectListUse = new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListUse;
                }
                try
                {
                    var list = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.Effect);
                    this.effectListUse = list ?? new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListUse;
                }
                catch
                {
                    this.effectListUse = new System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData>();
                    return this.effectListUse;
                }
            }
        }

        /// <summary>
        /// アイテム名
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Name))
            {
                return "[NoName]";
            }
            return this.Name;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.Name
        {
            get
            {
                return this.Name;
            }
        }

        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent()
        {
            return GetContent(this.EffectListUse, this.EffectListEquip);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TypeText
        {
            get
            {
                return "アイテム - " + QuestNotesCommon.Attribute.LabeledEnumAttribute.GetLabel(this.ItemType);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.ImageUrl
        {
            get
            {
                return this.Image;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.Id
        {
            get
            {
                return this.Id;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.IllustratorName
        {
            get
            {
                return this.Illustrator;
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

        /// <summary>
        /// サムネイル画像
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Uri ThumbnailImageUri
        {
            get
            {
                return questnotesWebSite.Utility.ItemUtility.GetItemUri(this);
            }
        }

        /// <summary>
        /// 説明文
        /// </summary>
        public string GetHelpText()
        {
            var list = (System.Windows.Controls.TextBlock)this.GetContent(this.EffectListUse, this.EffectListEquip);

            return list.Text;
        }
    }
}
