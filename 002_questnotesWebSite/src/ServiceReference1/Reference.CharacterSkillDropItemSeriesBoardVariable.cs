/*
 * Defines client-side data-contract classes for a character's skill, a drop entry, an item series
 * and a board variable; each derives from EntityObject and calls RaisePropertyChanged when a
 * setter stores a new value. CharacterSkill merges the effects in its own serialized Effect string
 * with those of its linked Skill. That combined list feeds detail display and revision
 * calculation, and UseSkill dispatches an ActionData or ReactionData depending on the user mode
 * and the tactics window mode. ItemSeries parses its Effect and EquipEffect strings into effect
 * lists on first read and caches them. Drop formats its item name and rate for display, and
 * BoardVariable exposes the part of its Id after the last '@'.
 */
using System.Collections.Generic;

namespace questnotesWebSite.ServiceReference1 {
    /// <summary>
    /// "CharacterSkill" Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary" に対するデータ契約です。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CharacterSkill", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CharacterSkill : EntityObject, questnotesWebSite.Interface.IDetailData, questnotesWebSite.Interface.IEffectableData, QuestNotesCommon.Interface.ISerializedCloneable {
        
        /// <summary>
        /// Backs CharacterBase; together with CharacterBaseReferenceField it carries the link to
        /// the related CharacterBase entity as sent by the service.
        /// </summary>
        private CharacterBase CharacterBaseField;
        
        private EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReferenceField;
        
        /// <summary>
        /// Raw effect text from the contract; EffectListOwn parses it on first read and keeps the
        /// parsed list in effectListOwn.
        /// </summary>
        private string EffectField;
        
        private string IdField;
        
        private bool IsTempField;
        
        private bool IsTempDeleteField;
        
        private int LevelField;
        
        private string LocalSourceIdField;
        
        private string NameField;
        
        /// <summary>
        /// Backs Skill. EffectListTotal, Speed, EffectText, GetContent, GetHelpText and UseSkill
        /// read it without a null check, so it must be set before any of them runs.
        /// </summary>
        private Skill SkillField;
        
        private EntityReferenceOfSkillVT9tNevA SkillReferenceField;
        
        /// <summary>
        /// Reference-typed setters here compare with ReferenceEquals, so storing a different string
        /// instance with equal text still raises PropertyChanged, while storing the same instance
        /// does nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        public bool IsTemp {
            get {
                return this.IsTempField;
            }
            set {
                // Value-typed setters compare with Equals, so assigning the current value raises
                // no notification.
                if ((this.IsTempField.Equals(value) != true)) {
                    this.IsTempField = value;
                    this.RaisePropertyChanged("IsTemp");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Level {
            get {
                return this.LevelField;
            }
            set {
                // Level is also shown by IDetailData.TextRight, so a change here alters that text
                // on its next read.
                if ((this.LevelField.Equals(value) != true)) {
                    this.LevelField = value;
                    this.RaisePropertyChanged("Level");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        public Skill Skill {
            get {
                return this.SkillField;
            }
            set {
                if ((object.ReferenceEquals(this.SkillField, value) != true)) {
                    this.SkillField = value;
                    this.RaisePropertyChanged("Skill");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfSkillVT9tNevA SkillReference {
            get {
                return this.SkillReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SkillReferenceField, value) != true)) {
                    this.SkillReferenceField = value;
                    this.RaisePropertyChanged("SkillReference");
                }
            }
        }
        /// <summary>
        /// XmlIgnore keeps CharacterBase out of XmlSerializer output, while DataMember keeps it in
        /// the data contract. With IsReference=true, the data contract serializer writes shared or
        /// cyclic objects once and refers to them by id.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <summary>
        /// Holds the revision state; the constructor, OnDeserialized and RefreshRevision each
        /// replace it with a new instance.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private questnotesWebSite.Data.RevisionData revisionData;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Data.RevisionData RevisionData {
            get
            {
                return this.revisionData;
            }
            set
            {
                this.revisionData = value;
            }
        }

        /// <summary>
        /// Builds an action for the given character and dispatches it by UserDataManager.Mode.
        /// Normal modes handle only Action-timing skills. Active modes also check the tactics
        /// window mode, choosing between an active action and an active reaction. Any other mode
        /// does nothing.
        /// </summary>
        public void UseSkill(string characterId)
        {
            // The ActionData is filled in before the mode checks, but it is only dispatched on the
            // two action branches; the reaction branch builds its own ReactionData instead.
            var action = new ActionData();
            action.CharacterId = characterId;
            action.ActionType = questnotesWebSite.ServiceReference1.ActionType.Skill;
            action.EffectableDataId = this.Id;
            action.EffectableData = this;

            // In Normal or NormalSelectTarget mode, a skill whose timing is not Action falls
            // through without dispatching anything or showing a message.
            if (questnotesWebSite.Manager.UserDataManager.Mode == Enums.ModeType.Normal ||
                questnotesWebSite.Manager.UserDataManager.Mode == Enums.ModeType.NormalSelectTarget)
            {
                if (this.Skill.SkillTimingType == SkillTimingType.Action)
                {
                    // A Range of -1 sets the flag passed to NormalAction; any other value,
                    // including 0, passes false.
                    var noRangeFlag = this.Skill.Range == -1;
                    action.NormalAction(noRangeFlag);
                }
            }
            else if (questnotesWebSite.Manager.UserDataManager.Mode == Enums.ModeType.Active ||
                questnotesWebSite.Manager.UserDataManager.Mode == Enums.ModeType.ActiveSelectTarget)
            {
                // The tactics window's current mode decides whether this skill runs as an action
                // or as a reaction.
                var tacticsWindow = MainPage.GetMainViewControl().TacticsWindow;
                var mode = tacticsWindow.Mode;

                // All three conditions must hold: Action timing, Action window mode and an AP
                // below 100. For example, a skill with AP 100 in Action mode is skipped with no
                // message.
                if (this.Skill.SkillTimingType == SkillTimingType.Action && mode == questnotesWebSite.Window.TacticsWindowMode.Action &&
                    this.Skill.AP < 100)
                {
                    var noRangeFlag = this.Skill.Range == -1;
                    action.ActiveAction(noRangeFlag);
                }
                else if (this.Skill.SkillTimingType == SkillTimingType.Reaction && mode == questnotesWebSite.Window.TacticsWindowMode.Reaction)
                {
                    // A reaction can only be dispatched when the tactics window has a selected
                    // reaction target item. Its CharacterId comes from
                    // UserDataManager.UsingCharacter rather than from the characterId argument.
                    if (MainPage.GetMainViewControl().TacticsWindow.SelectedReactionTacticsActionItem != null)
                    {
                        var reaction = new ReactionData();
                        reaction.EffectableData = this;
                        reaction.EffectableDataId = this.Id;
                        reaction.ReactionType = ReactionType.Skill;
                        reaction.CharacterId = questnotesWebSite.Manager.UserDataManager.UsingCharacter.Id;
                        var noRangeFlag = this.Skill.Range == -1;
                        // The same -1 Range test as on the action branches decides the flag passed
                        // to ActiveReaction.
                        reaction.ActiveReaction(noRangeFlag);
                    }
                    else
                    {
                        // With no selected target, a system-colored chat line asks the user to
                        // choose the action to react to, and no reaction is dispatched.
                        MainPage.GetMainViewControl().ChatChildWindow.AddContent("", "リアクション対象のアクションを選択して下さい。", Enums.SystemColors.System, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns EffectListTotal, so every read builds a new combined list; items added to or
        /// removed from the returned list are not kept on this object.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<EffectData> EffectList
        {
            get
            {
                return this.EffectListTotal;
            }
        }

        /// <summary>
        /// Data contract deserialization does not run the constructor, so this callback recreates
        /// SupportEffects and RevisionData; without it both would stay null on objects received
        /// from the service.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            this.SupportEffects = new List<questnotesWebSite.Effect.SupportEffect>();
            this.RevisionData = new questnotesWebSite.Data.RevisionData();
        }

        /// <summary>
        /// Gives newly constructed instances the same non-null SupportEffects and RevisionData that
        /// OnDeserialized gives deserialized ones.
        /// </summary>
        public CharacterSkill()
        {
            this.SupportEffects = new List<questnotesWebSite.Effect.SupportEffect>();
            this.RevisionData = new questnotesWebSite.Data.RevisionData();
        }

        /// <summary>
        /// Right-hand detail text built from Level; for example, Level 3 gives "Level 3".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TextRight
        {
            get { return "Level " + this.Level.ToString(); }
        }

        /// <summary>
        /// Backs SupportEffects; it is not serialized and is replaced by a new empty list in the
        /// constructor, OnDeserialized and RefreshRevision.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> supportEffects;
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.Effect.SupportEffect> SupportEffects
        {
            get
            {
                return this.supportEffects;
            }
            set
            {
                this.supportEffects = value;
            }
        }
        /// <summary>
        /// Always reports ActionType.Skill and has no backing field.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public ActionType ActionType
        {
            get
            {
                return ActionType.Skill;
            }
        }
        /// <summary>
        /// Returns the custom Name when it is non-empty, otherwise the linked Skill's name, and
        /// null when Name is empty and Skill is null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.Name
        {
            get
            {
                if (string.IsNullOrEmpty(this.Name) == true)
                {
                    if (this.Skill != null)
                    {
                        return this.Skill.Name;
                    }
                }
                else
                {
                    return this.Name;
                }
                return null;
            }
        }

        /// <summary>
        /// Renders the linked Skill's content with the combined own-plus-skill effect list, so
        /// effects from this object's Effect string appear alongside the skill's own.
        /// </summary>
        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent()
        {
            return this.Skill.GetContent(this.EffectListTotal);
        }

        /// <summary>
        /// Prefixes the skill timing text from EnumUtility with a fixed label, and returns null
        /// when no Skill is linked.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        string questnotesWebSite.Interface.IDetailData.TypeText
        {
            get
            {
                if (this.Skill != null)
                {
                    return "スキル - " + Utility.EnumUtility.GetSkillTimingTypeText(this.Skill.SkillTimingType);
                }

                return null;
            }
        }

        /// <summary>
        /// Uses the linked Skill's Image, or null when there is no Skill.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        string questnotesWebSite.Interface.IDetailData.ImageUrl
        {
            get {
                if (this.Skill != null)
                {
                    return this.Skill.Image;
                }

                return null;
            }
        }

        /// <summary>
        /// Explicit IDetailData member that forwards the data-contract Id unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        string questnotesWebSite.Interface.IDetailData.Id
        {
            get
            {
                return this.Id;
            }
        }

        /// <summary>
        /// Uses the linked Skill's Illustrator, or null when there is no Skill.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        string questnotesWebSite.Interface.IDetailData.IllustratorName
        {
            get
            {
                if (this.Skill != null)
                {
                    return this.Skill.Illustrator;
                }

                return null;
            }
        }

        /// <summary>
        /// Forwards the linked Skill's thumbnail URI, or returns null when there is no Skill.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Uri ThumbnailImageUri
        {
            get {
                if (this.Skill != null)
                {
                    return Skill.ThumbnailImageUri;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds the same content as GetContent and reads its Text, so it relies on
        /// Skill.GetContent returning a TextBlock for this effect list.
        /// </summary>
        public string GetHelpText()
        {
            var textBlock = this.Skill.GetContent(this.EffectListTotal) as System.Windows.Controls.TextBlock;
            return textBlock.Text;
        }

        /// <summary>
        /// Cache for EffectListOwn; it stays null until the first read.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.Generic.List<EffectData> effectListOwn;
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListOwn
        {
            // On first read, parses Effect and caches the result. Later reads return that same
            // list even if Effect is changed afterwards, because nothing here clears
            // effectListOwn.
            get
            {
                if (this.effectListOwn != null)
                {
                    return this.effectListOwn;
                }
                else
                {
                    // A null or empty Effect yields a cached empty list, so callers never receive
                    // null from this getter.
                    if (string.IsNullOrEmpty(this.Effect) == true)
                    {
                        this.effectListOwn = new List<EffectData>();
                        return this.effectListOwn;
                    }

                    //規定されたエフェクトのデータ列がデシリアライズ可能な場合
                    var result = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.Effect);

                    // A null result from DeserializeList is replaced by an empty list, which is
                    // then cached like a parsed one.
                    if (result != null)
                    {
                        this.effectListOwn = result;
                    }
                    else
                    {
                        this.effectListOwn = new List<EffectData>();
                    }
                    return this.effectListOwn;
                }
            }
        }

        /// <summary>
        /// Builds a new list on every read, with this object's own effects first and the linked
        /// Skill's EffectList after them. For example, 2 own effects and 3 skill effects give 5
        /// entries in that order.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListTotal
        {
            get
            {
                var totalList = new List<EffectData>();
                totalList.AddRange(this.EffectListOwn);
                totalList.AddRange(this.Skill.EffectList);
                return totalList;
            }
        }

        /// <summary>
        /// Forwards only the Skill's EffectText, so effects held in this object's own Effect string
        /// are not reflected here.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public string EffectText
        {
            get
            {
                return Skill.EffectText;
            }
        }

        /// <summary>
        /// Speed comes from the linked Skill alone; Level and own effects do not change it.
        /// </summary>
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Speed
        {
            get
            {
                return this.Skill.Speed;
            }
        }

        /// <summary>
        /// Replaces SupportEffects and RevisionData before applying, so state from an earlier call
        /// is dropped. It then passes the combined EffectList, the owner, the new SupportEffects
        /// list and the action to ApplyRevisionEffect.
        /// </summary>
        public void RefreshRevision(Character ownerCharacter, ActionData action)
        {
            this.SupportEffects = new List<questnotesWebSite.Effect.SupportEffect>();
            this.RevisionData = new questnotesWebSite.Data.RevisionData();
            this.RevisionData.ApplyRevisionEffect(this.EffectList, ownerCharacter, this.SupportEffects, action);
        }
    }
    
    /// <summary>
    /// "Drop" Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary" に対するデータ契約です。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Drop", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Drop : EntityObject {
        
        /// <summary>
        /// Backs CharacterBase; with CharacterBaseReferenceField it links this drop entry to a
        /// CharacterBase entity.
        /// </summary>
        private CharacterBase CharacterBaseField;
        
        private EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReferenceField;
        
        private string IdField;
        
        /// <summary>
        /// Backs Item. ToString casts it to IDetailData to read its name, so it must be set before
        /// ToString is called.
        /// </summary>
        private CharacterItem ItemField;
        
        private string ItemIdField;
        
        /// <summary>
        /// Backs Rate; ToString shows it over a fixed denominator of 2000.
        /// </summary>
        private int RateField;
        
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
        public CharacterItem Item {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ItemId {
            get {
                return this.ItemIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ItemIdField, value) != true)) {
                    this.ItemIdField = value;
                    this.RaisePropertyChanged("ItemId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Rate {
            get {
                return this.RateField;
            }
            set {
                if ((this.RateField.Equals(value) != true)) {
                    this.RateField = value;
                    this.RaisePropertyChanged("Rate");
                }
            }
        }
        /// <summary>
        /// As in CharacterSkill, XmlIgnore excludes CharacterBase from XmlSerializer output while
        /// it stays a data member.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        /// <summary>
        /// Formats the item's IDetailData name, three spaces and the rate over 2000; for example,
        /// an item named "Potion" with Rate 150 gives "Potion   150/2000".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}   {1}/2000", ((questnotesWebSite.Interface.IDetailData)this.Item).Name, this.Rate);
        }
    }

    /// <summary>
    /// "ItemSeries" Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary" に対するデータ契約です。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ItemSeries", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ItemSeries : EntityObject, questnotesWebSite.Interface.IDetailData, QuestNotesCommon.Interface.ISerializedCloneable {

        /// <summary>
        /// Backs CanOnShop, a plain flag carried by the contract.
        /// </summary>
        private bool CanOnShopField;

        /// <summary>
        /// Backs CharacterItem. Its setter only notifies when the whole collection is replaced;
        /// changes inside the ObservableCollection are reported by the collection's own
        /// CollectionChanged event.
        /// </summary>
        private global::System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> CharacterItemField;

        private string DescriptionHeaderField;

        /// <summary>
        /// Raw text that EffectListUse parses on first read.
        /// </summary>
        private string EffectField;

        /// <summary>
        /// Raw text that EffectListEquip parses on first read.
        /// </summary>
        private string EquipEffectField;

        /// <summary>
        /// Backs Header, which Name uses as a composite format string.
        /// </summary>
        private string HeaderField;

        private string IdField;

        private int PriceField;

        /// <summary>
        /// Caches for EffectListEquip and EffectListUse. Each stays null until its first read and
        /// is not reset when EquipEffect or Effect changes later.
        /// </summary>
        private System.Collections.Generic.List<EffectData> effectListEquip;
        private System.Collections.Generic.List<EffectData> effectListUse;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Collections.ObjectModel.ObservableCollection<questnotesWebSite.ServiceReference1.CharacterItem> CharacterItem {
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
        public string DescriptionHeader {
            get {
                return this.DescriptionHeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionHeaderField, value) != true)) {
                    this.DescriptionHeaderField = value;
                    this.RaisePropertyChanged("DescriptionHeader");
                }
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Header {
            get {
                return this.HeaderField;
            }
            set {
                if ((object.ReferenceEquals(this.HeaderField, value) != true)) {
                    this.HeaderField = value;
                    this.RaisePropertyChanged("Header");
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
        /// On first read, parses EquipEffect into effect data and caches the list. Empty input, a
        /// null result and a thrown exception all produce a cached empty list.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListEquip
        {
            get
            {
                if (this.effectListEquip != null)
                {
                    return this.effectListEquip;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.EquipEffect) == true)
                    {
                        this.effectListEquip = new List<EffectData>();
                        return this.effectListEquip;
                    }

                    // Any exception from DeserializeList is swallowed and an empty list is cached,
                    // so malformed EquipEffect text never escapes this getter and is not retried
                    // on later reads.
                    try
                    {
                        var result = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.EquipEffect);
                        this.effectListEquip = result ?? new List<EffectData>();
                        return this.effectListEquip;
                    }
                    catch
                    {
                        this.effectListEquip = new List<EffectData>();
                        return this.effectListEquip;
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy parse and fallback rules as EffectListEquip, applied to the Effect string.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public System.Collections.Generic.List<questnotesWebSite.ServiceReference1.EffectData> EffectListUse
        {
            get
            {
                if (this.effectListUse != null)
                {
                    return this.effectListUse;
                }
                else
                {
                    if (string.IsNullOrEmpty(this.Effect) == true)
                    {
                        this.effectListUse = new List<EffectData>();
                        return this.effectListUse;
                    }

                    // A failed parse of Effect also caches an empty list, so a corrected Effect
                    // value assigned later is not picked up by this getter.
                    try
                    {
                        var result = QuestNotesCommon.Utility.SerializeUtility.DeserializeList<EffectData>(this.Effect);
                        this.effectListUse = result ?? new List<EffectData>();
                        return this.effectListUse;
                    }
                    catch
                    {
                        this.effectListUse = new List<EffectData>();
                        return this.effectListUse;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the Header format's {0} slot with an empty string; for example, Header "Long
        /// Sword{0}" gives "Long Sword", and a Header with no placeholder is returned unchanged.
        /// </summary>
        public string Name
        {
            get {
                return string.Format(this.Header, "");
            }
        }
    }

    /// <summary>
    /// "BoardVariable" Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary" に対するデータ契約です。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="BoardVariable", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BoardVariable : EntityObject, IVariable {
        
        /// <summary>
        /// Backs Board; with BoardReferenceField it links this variable to its Board entity.
        /// </summary>
        private Board BoardField;
        
        private EntityReferenceOfBoardVT9tNevA BoardReferenceField;
        
        private string IdField;
        
        /// <summary>
        /// Locker and Value are plain strings carried by the contract; this class does not
        /// interpret them.
        /// </summary>
        private string LockerField;
        
        private string ValueField;

        /// <summary>
        /// Backs IsTemp. IsTemp is not a data member, so it is never sent to the service and reads
        /// false on any object that has just been deserialized.
        /// </summary>
        private bool IsTempField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        public string Locker {
            get {
                return this.LockerField;
            }
            set {
                if ((object.ReferenceEquals(this.LockerField, value) != true)) {
                    this.LockerField = value;
                    this.RaisePropertyChanged("Locker");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties of this class, IsTemp is marked IgnoreDataMember, so it
        /// stays on the client only.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public bool IsTemp
        {
            get
            {
                return this.IsTempField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IsTemp, value) != true))
                {
                    this.IsTempField = value;
                    this.RaisePropertyChanged("IsTemp");
                }
            }
        }

        /// <summary>
        /// Returns the text after the last '@' in Id. For example, "board@var1" gives "var1". With
        /// no '@', LastIndexOf returns -1, so Remove(0, 0) returns the whole Id.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public string PrivateId
        {
            get
            {
                return this.Id.Remove(0, this.Id.LastIndexOf("@") + 1);
            }
        }
    }
}
