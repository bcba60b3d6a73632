namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EffectData", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    public class EffectData : object, System.ComponentModel.INotifyPropertyChanged, QuestNotesCommon.Interface.ISerializedCloneable {
        
        private EffectType ActualTypeField;
        
        private int ActualValueField;
        
        private System.Collections.ObjectModel.ObservableCollection<EffectData> ChainedEffectField;
        
        private Directions DirectionField;
        
        private string EffectTypeClientField;
        
        private QuestNotesCommon.Action.HitResult HitResultField;
        
        private bool IsVisibleEffectTextField;
        
        private int LocationXField;
        
        private int LocationYField;
        
        private string TagField;
        
        private string TargetCharacterIdField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        private string ValueField;
        
        private string ValueDiceField;
        
        private QuestNotesCommon.Enums.Statuses DependencyStatusField;

        private int index;

        private bool isRequireTargetCharacter;

        private bool isDirectionTarget;

        private bool isDodgeable;

        private bool isResistable;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EffectType ActualType {
            get {
                return this.ActualTypeField;
            }
            set {
                if ((this.ActualTypeField.Equals(value) != true)) {
                    this.ActualTypeField = value;
                    this.RaisePropertyChanged("ActualType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ActualValue {
            get {
                return this.ActualValueField;
            }
            set {
                if ((this.ActualValueField.Equals(value) != true)) {
                    this.ActualValueField = value;
                    this.RaisePropertyChanged("ActualValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<EffectData> ChainedEffect {
            get {
                return this.ChainedEffectField;
            }
            set {
                if ((object.ReferenceEquals(this.ChainedEffectField, value) != true)) {
                    this.ChainedEffectField = value;
                    this.RaisePropertyChanged("ChainedEffect");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Directions Direction {
            get {
                return this.DirectionField;
            }
            set {
                if ((this.DirectionField.Equals(value) != true)) {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EffectTypeClient {
            get {
                return this.EffectTypeClientField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectTypeClientField, value) != true)) {
                    this.EffectTypeClientField = value;
                    this.RaisePropertyChanged("EffectTypeClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public QuestNotesCommon.Action.HitResult HitResult {
            get {
                return this.HitResultField;
            }
            set {
                if ((this.HitResultField.Equals(value) != true)) {
                    this.HitResultField = value;
                    this.RaisePropertyChanged("HitResult");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVisibleEffectText {
            get {
                return this.IsVisibleEffectTextField;
            }
            set {
                if ((this.IsVisibleEffectTextField.Equals(value) != true)) {
                    this.IsVisibleEffectTextField = value;
                    this.RaisePropertyChanged("IsVisibleEffectText");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tag {
            get {
                return this.TagField;
            }
            set {
                if ((object.ReferenceEquals(this.TagField, value) != true)) {
                    this.TagField = value;
                    this.RaisePropertyChanged("Tag");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetCharacterId {
            get {
                return this.TargetCharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetCharacterIdField, value) != true)) {
                    this.TargetCharacterIdField = value;
                    this.RaisePropertyChanged("TargetCharacterId");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((object)current != previous);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                while ((object)current != previous);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
            if ((propertyChangedEventHandler != null))
            {
                propertyChangedEventHandler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
			
			if( propertyName != "Header" )
				this.RaisePropertyChanged("Header");
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name
        {
            get
            {
                questnotesWebSite.Effect.EffectBase effect = questnotesWebSite.Utility.EffectUtility.GetEffect(this);
                if( effect != null )
                    return effect.Name;

                return null;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Header
        {
            get
            {
                questnotesWebSite.Effect.EffectBase effect = questnotesWebSite.Utility.EffectUtility.GetEffect(this);
                if (effect != null)
                    return effect.ToString(null, false);

                return null;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Enums.ClientEffectType ClientEffectType
        {
            get
            {
                try
                {
                    return (questnotesWebSite.Enums.ClientEffectType)Enum.Parse(typeof(questnotesWebSite.Enums.ClientEffectType), EffectTypeClient, true);
                }
                catch
                {
                    return questnotesWebSite.Enums.ClientEffectType.None;
                }
            }
            set
            {
                RaisePropertyChanged("ClientEffectType");
                this.EffectTypeClient = value.ToString();
            }
        }

        public int Index { get => index; set => index = value; }
        public bool IsRequireTargetCharacter { get => isRequireTargetCharacter; set => isRequireTargetCharacter = value; }
        public bool IsDirectionTarget { get => isDirectionTarget; set => isDirectionTarget = value; }
        public bool IsDodgeable { get => isDodgeable; set => isDodgeable = value; }
        public bool IsResistable { get => isResistable; set => isResistable = value; }

        /// <summary>
        /// エフェクトの値を取得、設定します。
        /// </summary>
        [QuestNotesCommon.Attribute.CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.EffectText)]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ValueField, value) != true))
                {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        /// <summary>
        /// 値ダイスを取得、設定します。
        /// </summary>
        [QuestNotesCommon.Attribute.CommandControlMember(QuestNotesCommon.Attribute.CommandControlMemberType.EffectText)]
        public string ValueDice
        {
            get
            {
                return this.ValueDiceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ValueDiceField, value) != true))
                {
                    this.ValueDiceField = value;
                    this.RaisePropertyChanged("ValueDice");
                }
            }
        }

        /// <summary>
        /// EffectDataクラスのインスタンスを初期化します。
        /// </summary>
        public EffectData()
        {
            ValueInt = 0;
            ValueDiceInt = 0;
            IsDodgeable = true;
            IsRequireTargetCharacter = true;
            IsVisibleEffectText = true;

            this.ChainedEffect = new System.Collections.ObjectModel.ObservableCollection<EffectData>();

            HitResult = QuestNotesCommon.Action.HitResult.Hit;
        }

        /// <summary>
        /// エフェクトの値を数値として取得、設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int ValueInt
        {
            get
            {
                int value = 0;
                if (questnotesWebSite.Manager.UserDataManager.ScenarioData != null)
                {
                    string text = questnotesWebSite.Utility.TextUtility.ReplaceAllSpecialText(this.Value, questnotesWebSite.Manager.UserDataManager.ScenarioData.Id);
                    int.TryParse(text, out value);
                }
                else
                {
                    int.TryParse(this.Value, out value);
                }

                return value;
            }
            set
            {
                this.Value = value.ToString();
            }
        }
        
        /// <summary>
        /// エフェクト値ダイスを取得、設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int ValueDiceInt
        {
            get
            {
                int value = 0;
                if (questnotesWebSite.Manager.UserDataManager.ScenarioData != null)
                {
                    string text = questnotesWebSite.Utility.TextUtility.ReplaceAllSpecialText(this.ValueDice, questnotesWebSite.Manager.UserDataManager.ScenarioData.Id);
                    int.TryParse(text, out value);
                }
                else
                {
                    int.TryParse(this.ValueDice, out value);
                }

                return value;
            }
            set
            {
                this.ValueDice = value.ToString();
            }
        }

        public QuestNotesCommon.Enums.Statuses DependencyStatus
        {
            get
            {
                return this.DependencyStatusField;
            }
            set
            {
                if ((this.DependencyStatusField.Equals(value) != true))
                {
                    this.DependencyStatusField = value;
                    this.RaisePropertyChanged("DependencyStatus");
                }
            }
        }

        /// <summary>
        /// 条件エフェクトの成立条件を取得、設定します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Enums.ConditionType ConditionType
        {
            get
            {
                try
                {
                    return (questnotesWebSite.Enums.ConditionType)Enum.Parse(typeof(questnotesWebSite.Enums.ConditionType), this.Tag, true);
                }
                catch
                {
                    return questnotesWebSite.Enums.ConditionType.None;
                }
            }
            set
            {
                RaisePropertyChanged("ConditionType");
                this.Tag = value.ToString();
            }
        }
    }

    /// <summary>
    /// ボードデータのオブジェクトクラス。
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardObject", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class BoardObject : EntityObject, questnotesWebSite.Interface.IObjectData, QuestNotesCommon.Interface.ISerializedCloneable {
        
        private Character CharacterField;
        
        private EntityReferenceOfCharacterVT9tNevA CharacterReferenceField;
        
        private string ColorField;
        
        private string EnterEventIdField;
        
        private string EventIdField;
        
        private string IdField;
        
        private string RoundEventIdField;
        
        private string StatusChangeEventIdField;
        
        private int TypeField;

        private questnotesWebSite.Interface.IDetailData detailData;

        private string detailDataId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Character Character {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfCharacterVT9tNevA CharacterReference {
            get {
                return this.CharacterReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterReferenceField, value) != true)) {
                    this.CharacterReferenceField = value;
                    this.RaisePropertyChanged("CharacterReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [QuestNotesCommon.Attribute.Description("オブジェクトの色を設定します。")]
        [QuestNotesCommon.Attribute.Header("色")]
        public string Color {
            get {
                return this.ColorField;
            }
            set {
                if ((object.ReferenceEquals(this.ColorField, value) != true)) {
                    this.ColorField = value;
                    this.RaisePropertyChanged("Color");
                }
            }
        }
        
        /// <summary>
        /// オブジェクトに触れた際に呼び出すイベントデータのIdを取得、設定します。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [QuestNotesCommon.Attribute.Description("オブジェクトに触れた際に呼び出すイベントを指定します。")]
        [QuestNotesCommon.Attribute.Header("エンターイベント")]
        public string EnterEventId {
            get {
                return this.EnterEventIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EnterEventIdField, value) != true)) {
                    this.EnterEventIdField = value;
                    this.RaisePropertyChanged("EnterEventId");
                }
            }
        }
        
        /// <summary>
        /// オブジェクトに隣接してクリックした際に呼び出すイベントデータのIdを取得、設定します。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [QuestNotesCommon.Attribute.Description("隣接してクリックした際に呼び出すイベントを指定します。")]
        [QuestNotesCommon.Attribute.Header("クリックイベント")]
        public string EventId {
            get {
                return this.EventIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EventIdField, value) != true)) {
                    this.EventIdField = value;
                    this.RaisePropertyChanged("EventId");
                }
            }
        }
        
        /// <summary>
        /// IDを取得、設定します。\r\n
        /// <Para>このプロパティに設定された値は、スクリプトのみからアクセス可能となります。</Para>
        /// </summary>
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
        /// オブジェクトにラウンド経過時に呼び出すイベントデータのIdを取得、設定します。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [QuestNotesCommon.Attribute.Header("ラウンドイベント")]
        [QuestNotesCommon.Attribute.Description("ラウンド毎に呼び出すイベントを指定します。")]
        public string RoundEventId {
            get {
                return this.RoundEventIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RoundEventIdField, value) != true)) {
                    this.RoundEventIdField = value;
                    this.RaisePropertyChanged("RoundEventId");
                }
            }
        }
        
        /// <summary>
        /// オブジェクトにステータスが変化した際に呼び出すイベントデータのIdを取得、設定します。
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [QuestNotesCommon.Attribute.Header("ステータスイベント")]
        [QuestNotesCommon.Attribute.Description("ステータスが変化したときに呼び出すイベントを指定します。")]
        public string StatusChangeEventId {
            get {
                return this.StatusChangeEventIdField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusChangeEventIdField, value) != true)) {
                    this.StatusChangeEventIdField = value;
                    this.RaisePropertyChanged("StatusChangeEventId");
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
        
        public BoardObject() {
            this.StatusChangeEventId = "";
            this.EnterEventId = "";
            this.EventId = "";
            this.Id = "";
            this.ObjectType = questnotesWebSite.Data.ObjectType.NonPlayer;
            this.RoundEventId = "";
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public string DetailDataId { get => detailDataId; set => detailDataId = value; }

        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Interface.IDetailData DetailData
        {
            get
            {
                if( string.IsNullOrEmpty( this.DetailDataId ) == false )
                {
                    Character c = questnotesWebSite.Manager.ServiceDataManager.GetCharacter( this.DetailDataId );
                    if( c != null )
                        return c;
                }
                return detailData;
            }
            set
            {
                detailData = value;
            }
        }

        /// <summary>
        /// オブジェクトの種類を取得、設定します。
        /// </summary>
        [QuestNotesCommon.Attribute.Description("オブジェクトの種類を選択します。")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [QuestNotesCommon.Attribute.Header("種類")]
        public questnotesWebSite.Data.ObjectType ObjectType
        {
            get
            {
                return (questnotesWebSite.Data.ObjectType)Enum.ToObject(typeof(questnotesWebSite.Data.ObjectType), this.Type);
            }
            set
            {
                this.Type = (int)value;
            }
        }
    }
}
