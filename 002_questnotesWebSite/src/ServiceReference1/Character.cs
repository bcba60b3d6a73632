using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Interface;
using questnotesWebSite.Data;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;

namespace questnotesWebSite.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Character", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary", IsReference=true)]
    public class Character : EntityObject, questnotesWebSite.Interface.IDetailData, QuestNotesCommon.Interface.ISerializedCloneable {
        private const string SpecialCharacterString = "own";
        public const string ActionDataString = "@Action";
        
        private string BaseCharacterIdField;
        
        private Board BoardField;
        
        private BoardObject BoardObjectField;
        
        private EntityReferenceOfBoardObjectVT9tNevA BoardObjectReferenceField;
        
        private EntityReferenceOfBoardVT9tNevA BoardReferenceField;
        
        private CharacterBase CharacterBaseField;
        
        private EntityReferenceOfCharacterBaseVT9tNevA CharacterBaseReferenceField;
        
        private System.Collections.ObjectModel.ObservableCollection<Condition> ConditionField;
        
        private string CurrentActionField;
        
        private string CurrentReactionField;
        
        private int DamageAPField;
        
        private int DamageHPField;
        
        private int DamageSPField;
        
        private int DamageWillField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterItem> EquippedItemsForLoadingField;
        
        private string IdField;
        
        private bool IsLoginField;

        private bool IsPartyMemberField;

        private bool IsPlayerCharacterField;
        
        private bool IsVisibleField;
        
        private string LocalSourceIdField;
        
        private int LocationXField;
        
        private int LocationYField;
        
        private Party PartyField;
        
        private EntityReferenceOfPartyVT9tNevA PartyReferenceField;
        
        private System.Collections.ObjectModel.ObservableCollection<CharacterSkill> PassiveSkillsForLoadingField;
        
        private PlayerCharacter PlayerCharacterField;
        
        private EntityReferenceOfPlayerCharacterVT9tNevA PlayerCharacterReferenceField;
        
        private string PrivateIdField;
        
        private System.Nullable<int> SideField;

        private int AgilityRevisionField;

        private int ConstitutionRevisionField;

        private int StrengthRevisionField;

        private int SenseRevisionField;

        private int IntelligenceRevisionField;

        private int DexterityRevisionField;

        private int InitiativeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCharacterId {
            get {
                return this.BaseCharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseCharacterIdField, value) != true)) {
                    this.BaseCharacterIdField = value;
                    this.RaisePropertyChanged("BaseCharacterId");
                }
            }
        }
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BoardObject BoardObject {
            get {
                return this.BoardObjectField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardObjectField, value) != true)) {
                    this.BoardObjectField = value;
                    this.RaisePropertyChanged("BoardObject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfBoardObjectVT9tNevA BoardObjectReference {
            get {
                return this.BoardObjectReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.BoardObjectReferenceField, value) != true)) {
                    this.BoardObjectReferenceField = value;
                    this.RaisePropertyChanged("BoardObjectReference");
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
        public System.Collections.ObjectModel.ObservableCollection<Condition> Condition {
            get {
                return this.ConditionField;
            }
            set {
                if ((object.ReferenceEquals(this.ConditionField, value) != true)) {
                    this.ConditionField = value;
                    this.RaisePropertyChanged("Condition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentAction {
            get {
                return this.CurrentActionField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentActionField, value) != true)) {
                    this.CurrentActionField = value;
                    this.RaisePropertyChanged("CurrentAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentReaction {
            get {
                return this.CurrentReactionField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentReactionField, value) != true)) {
                    this.CurrentReactionField = value;
                    this.RaisePropertyChanged("CurrentReaction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DamageAP {
            get {
                return this.DamageAPField;
            }
            set {
                if ((this.DamageAPField.Equals(value) != true)) {
                    this.DamageAPField = value;
                    this.RaisePropertyChanged("DamageAP");
                    this.RaisePropertyChanged("CurrentAP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DamageHP {
            get {
                return this.DamageHPField;
            }
            set {
                if ((this.DamageHPField.Equals(value) != true)) {
                    this.DamageHPField = value;
                    this.RaisePropertyChanged("DamageHP");
                    this.RaisePropertyChanged("CurrentHP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DamageSP {
            get {
                return this.DamageSPField;
            }
            set {
                if ((this.DamageSPField.Equals(value) != true)) {
                    this.DamageSPField = value;
                    this.RaisePropertyChanged("DamageSP");
                    this.RaisePropertyChanged("CurrentSP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DamageWill {
            get {
                return this.DamageWillField;
            }
            set {
                if ((this.DamageWillField.Equals(value) != true)) {
                    this.DamageWillField = value;
                    this.RaisePropertyChanged("DamageWill");
                    this.RaisePropertyChanged("CurrentWill");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterItem> EquippedItemsForLoading {
            get {
                return this.EquippedItemsForLoadingField;
            }
            set {
                if ((object.ReferenceEquals(this.EquippedItemsForLoadingField, value) != true)) {
                    this.EquippedItemsForLoadingField = value;
                    this.RaisePropertyChanged("EquippedItemsForLoading");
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
        public bool IsLogin {
            get {
                return this.IsLoginField;
            }
            set {
                if ((this.IsLoginField.Equals(value) != true)) {
                    this.IsLoginField = value;
                    this.RaisePropertyChanged("IsLogin");
                    questnotesWebSite.Utility.AsyncUtility.DispatcherBeginInvoke(RefreshNotify);
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPartyMember {
            get {
                return this.IsPartyMemberField;
            }
            set {
                if ((this.IsPartyMemberField.Equals(value) != true)) {
                    this.IsPartyMemberField = value;
                    this.RaisePropertyChanged("IsPartyMember");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVisible {
            get {
                if (this.PlayerCharacter != null) {
                    if (!String.IsNullOrEmpty(this.PlayerCharacter.NavigateRequest)) {
                        return false;
                    }
                }
                return this.IsVisibleField;
            }
            set {
                if ((this.IsVisibleField.Equals(value) != true)) {
                    this.IsVisibleField = value;
                    this.RaisePropertyChanged("IsVisible");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Party Party {
            get {
                return this.PartyField;
            }
            set {
                if ((object.ReferenceEquals(this.PartyField, value) != true)) {
                    this.PartyField = value;
                    this.RaisePropertyChanged("Party");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfPartyVT9tNevA PartyReference {
            get {
                return this.PartyReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.PartyReferenceField, value) != true)) {
                    this.PartyReferenceField = value;
                    this.RaisePropertyChanged("PartyReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<CharacterSkill> PassiveSkillsForLoading {
            get {
                return this.PassiveSkillsForLoadingField;
            }
            set {
                if ((object.ReferenceEquals(this.PassiveSkillsForLoadingField, value) != true)) {
                    this.PassiveSkillsForLoadingField = value;
                    this.RaisePropertyChanged("PassiveSkillsForLoading");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PlayerCharacter PlayerCharacter {
            get {
                return this.PlayerCharacterField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerCharacterField, value) != true)) {
                    this.PlayerCharacterField = value;
                    this.RaisePropertyChanged("PlayerCharacter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfPlayerCharacterVT9tNevA PlayerCharacterReference {
            get {
                return this.PlayerCharacterReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.PlayerCharacterReferenceField, value) != true)) {
                    this.PlayerCharacterReferenceField = value;
                    this.RaisePropertyChanged("PlayerCharacterReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivateId {
            get {
                return this.PrivateIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PrivateIdField, value) != true)) {
                    this.PrivateIdField = value;
                    this.RaisePropertyChanged("PrivateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Side {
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

        public bool IsPartyCharacter(string targetId)
        {
            // 自分のIDかどうか
            if(this.Id == targetId)
                return true;

            if(this.Party != null)
            {
                Character target = Manager.ServiceDataManager.GetCharacter(targetId);
                if (target != null && target.Party != null)
                {
                    if (target.Party.Id == this.Party.Id)
                        return true;
                }
            }
            return false;
        }
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public bool IsMini {get;set;}

		public bool IsObject()
		{
			if (this.BoardObject != null)
			{
				return this.BoardObject.ObjectType == questnotesWebSite.Data.ObjectType.Object;
			}
			return false;
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        /// <summary>
        /// <para xml:lang="en">This character is wait the action.</para>
        /// <para xml:lang="ja">このキャラクターはタイマー処理で遅延が発生している状態かどうか</para>
        /// </summary>
        public bool IsWaitSync
        {
            get { return isWaitSync; }
            set 
            {
                if (IsWaitSync != value)
                {
                    this.isWaitSync = value;
                    this.RaisePropertyChanged("IsWaitSync");

                    AsyncUtility.DispatcherBeginInvoke(RefreshNotify);
                }
            }
        }
        private bool isWaitSync = false;

        public void ClearPeriodConditon()
        {
            foreach (var condition in this.Condition.ToList())
            {
                if (condition.Expiration.HasValue)
                {
                    this.Condition.Remove(condition);
                }
            }
        }
        public void SetConditionPeriod()
        {
            foreach (var condition in this.Condition)
            {
                if (condition.Expiration.HasValue)
                {
                    condition.Expiration = condition.Expiration - MainPage.GetMainViewControl().TacticsWindow.Round;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public bool IsSetAction { get
            {
            return !String.IsNullOrEmpty(this.CurrentAction);
        }
            set
            {
				if (value)
				{
					this.CurrentAction = ActionDataString;
				}
				else
				{
					this.CurrentAction = null;
				}
                RaisePropertyChanged("IsSetAction");

                AsyncUtility.DispatcherBeginInvoke(RefreshNotify);
            }
        }

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public bool IsSetReaction
        {
            get
            {
                return !String.IsNullOrEmpty(this.CurrentReaction);
            }
            set
            {
				if (value)
				{
					this.CurrentReaction = ActionDataString;
				}
				else
				{
					this.CurrentReaction = null;
				}
                RaisePropertyChanged("IsSetReaction");

                AsyncUtility.DispatcherBeginInvoke(RefreshNotify);
			}
		}

		/// <summary>
		/// <para xml:lang="en">Skill ID</para>
		/// <para xml:lang="ja">スキルのIDを指定</para>
		/// </summary>
		public int GetSkillLevel(string skillId)
		{
            CharacterSkill characterSkill = this.CharacterBase.CharacterSkill.Where(p => p.Skill.Id == skillId).FirstOrDefault();
			if (characterSkill != null)
			{
				return characterSkill.Level;
			}
			return 0;
		}

		/// <summary>
        /// <para xml:lang="en">weight in your hand</para>
        /// <para xml:lang="ja">手にしている装備の重さ</para>
        /// </summary>
		public int GetHandWeight()
        {
            return this.CharacterBase.EquipRight.GetItemWeight() + this.CharacterBase.EquipLeft.GetItemWeight();
        }

		/// <summary>
        /// <para xml:lang="en">weight Effect</para>
        /// <para xml:lang="ja">重量による影響</para>
        /// </summary>
        public List<EffectData> GetHandWeightEffect()
		{
			int capacity = this.GetStatusValue(Statuses.Strength) * 5;
			capacity -= this.GetHandWeight();
			return getWeightEffects(capacity);
		}
		/// <summary>
        /// <para xml:lang="en">Character's Body Weight</para>
        /// <para xml:lang="ja">キャラクターの身に付けている装備の重さ</para>
        /// </summary>
		public List<EffectData> GetBodyWeightEffect()
        {
            int capacity = this.GetStatusValue(Statuses.Constitution) * 5;
			capacity -= this.GetBodyWeight();
            return getWeightEffects(capacity);
        }

		private void ApplyConditionEffect()
		{
			foreach (Condition condition in this.Condition)
			{
                RevisionData.ApplyRevisionEffect(condition.EffectList, this, null, null);
			}
		}

		private void ApplyEquipEffect(string characterItemId)
		{
            Action<CharacterItem> callback = (data) =>
            {
                if (data != null)
                {
                    data.SupportEffectsEquip = new List<questnotesWebSite.Effect.SupportEffect>();
                    if (data.EffectListEquipTotal.Count != 0)
                    {
                        List<EffectData> effects = data.EffectListEquipTotal;
                        this.RevisionData.ApplyRevisionEffect(effects, this, data.SupportEffectsEquip, null);
                    }
                }
            };
            Manager.ServiceDataManager.SetCharacterItem(characterItemId, callback);
		}
		private void ApplyPassiveEffect()
		{
            if (this.CharacterBase.CharacterSkill != null)
			{
                foreach (CharacterSkill characterSkill in this.CharacterBase.CharacterSkill)
                {
                    if (characterSkill.Skill.SkillTimingType == SkillTimingType.Passive)
                    {
                        characterSkill.SupportEffects = new List<questnotesWebSite.Effect.SupportEffect>();
                        RevisionData.ApplyRevisionEffect(characterSkill.Skill.EffectList, this, characterSkill.SupportEffects, null);
                    }
                }
			}
		}

        /// <summary>
        /// <para xml:lang="en">Refresh effects.</para>
        /// <para xml:lang="ja">影響を再計算します。</para>
        /// </summary>
        public void RefreshRevision()
        {
            this.StrengthRevision = 0;
            this.AgilityRevision= 0;
            this.DexterityRevision= 0;
            this.ConstitutionRevision= 0;
            this.IntelligenceRevision= 0;
            this.SenseRevision = 0;
			if (this.IsPlayerCharacter == true)
			{
				this.RevisionData = new RevisionData();
                this.RevisionData.AP = 7;
				this.RevisionData.Will = 3;
                this.RevisionData.Move = 2;
                this.RevisionData.HP += questnotesWebSite.Utility.MathUtility.GetHP(this);
                this.RevisionData.SP += questnotesWebSite.Utility.MathUtility.GetSP(this);
				this.RevisionData.ApplyRevisionEffect(this.GetHandWeightEffect(),this);
				this.RevisionData.ApplyRevisionEffect(this.GetBodyWeightEffect(), this);

                SetDamageType();
			}
			else
			{
				this.RevisionData = this.CharacterBase.RevisionData.Clone();
			}
			this.ApplyPassiveEffect();
			this.ApplyEquipEffect(this.CharacterBase.EquipLeft);
			this.ApplyEquipEffect(this.CharacterBase.EquipProtective);
			this.ApplyEquipEffect(this.CharacterBase.EquipProtective2);
			this.ApplyEquipEffect(this.CharacterBase.EquipProtective3);
			this.ApplyEquipEffect(this.CharacterBase.EquipRight);
			this.ApplyEquipEffect(this.CharacterBase.EquipSub);
			this.ApplyEquipEffect(this.CharacterBase.EquipSub2);
			this.ApplyEquipEffect(this.CharacterBase.EquipSub3);
			this.ApplyConditionEffect();

            RaisePropertyChanged("CurrentHP");
            RaisePropertyChanged("CurrentSP");
            RaisePropertyChanged("CurrentWill");
            RaisePropertyChanged("CurrentAP");

        }
        public int GetStatusDice(Statuses status)
        {
            switch (status)
            {
                case Statuses.Atk:
                    return this.RevisionData.AtkDice;
                case Statuses.Matk:
                    return this.RevisionData.MatkDice;
                case Statuses.Flee:
                    return this.RevisionData.FleeDice;
                case Statuses.Hit:
                    return this.RevisionData.HitDice;
                case Statuses.Resist:
                    return this.RevisionData.ResistDice;
                default:
                    return 0;
            }
        }
        public bool HasLocalData()
        {
            var passive = this.PassiveSkillsForLoading.Where(p => !String.IsNullOrEmpty(p.LocalSourceId)).FirstOrDefault();
            var equip = this.EquippedItemsForLoading.Where(p => !String.IsNullOrEmpty(p.LocalSourceId)).FirstOrDefault();

            if (equip == null && passive == null)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// <para xml:lang="en">character's weight of Body</para>
        /// <para xml:lang="ja">キャラクターの身に付けている物の重さ</para>
        /// </summary>
        public int GetBodyWeight()
        {
            return this.CharacterBase.EquipProtective.GetItemWeight()
                    + this.CharacterBase.EquipProtective2.GetItemWeight()
                    + this.CharacterBase.EquipProtective3.GetItemWeight()
                    + this.CharacterBase.EquipSub.GetItemWeight()
                    + this.CharacterBase.EquipSub2.GetItemWeight()
                    + this.CharacterBase.EquipSub3.GetItemWeight();
        }

        private List<EffectData> getWeightEffects(int weight)
        {
			List<EffectData> result = new List<EffectData>();
			if (weight < 0)
			{
				EffectData hit = new EffectData();
				hit.ValueInt = weight / 10 - 1 ;
				hit.DependencyStatus = Statuses.Hit;
				result.Add(hit);
				EffectData flee = new EffectData();
				flee.ValueInt = weight / 10 - 1 ;
				flee.DependencyStatus = Statuses.Flee;
				result.Add(flee);
			}
            if (weight < -10)
            {
                EffectData hp = new EffectData();
                hp.ValueInt = (weight + 10) / 20 -1;
                hp.DependencyStatus = Statuses.HP;
                result.Add(hp);
            }
            if (weight < -20)
            {
                EffectData sp = new EffectData();
                sp.ValueInt = (weight + 20) / 30 - 1;
                sp.DependencyStatus = Statuses.SP;
                result.Add(sp);
            }

            return result;
        }

        /// <summary>
        /// <para xml:lang="en">equipped ID</para>
        /// <para xml:lang="ja">装備IDを返す</para>
        /// </summary>
        public string GetEquipItemId(QuestNotesCommon.Message.EquipPositions position)
        {
            switch (position)
            {
                case QuestNotesCommon.Message.EquipPositions.Left:
                    return this.CharacterBase.EquipLeft;
                case QuestNotesCommon.Message.EquipPositions.Protective:
                    return this.CharacterBase.EquipProtective;

                case QuestNotesCommon.Message.EquipPositions.ProtectiveFoot:
                    return this.CharacterBase.EquipProtective3;
                case QuestNotesCommon.Message.EquipPositions.ProtectiveHead:
                    return this.CharacterBase.EquipProtective2;
                case QuestNotesCommon.Message.EquipPositions.Right:
                    return this.CharacterBase.EquipRight;

                case QuestNotesCommon.Message.EquipPositions.Sub:
                    return this.CharacterBase.EquipSub;
                case QuestNotesCommon.Message.EquipPositions.Sub3:
                    return this.CharacterBase.EquipSub3;
                case QuestNotesCommon.Message.EquipPositions.Sub2:
                    return this.CharacterBase.EquipSub2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// <para xml:lang="en">equip an item</para>
        /// <para xml:lang="ja">引数IDを装備する</para>
        /// </summary>
        public void Equip(string id, QuestNotesCommon.Message.EquipPositions position)
        {
            switch (position)
            {
                case QuestNotesCommon.Message.EquipPositions.Left:
                    this.CharacterBase.EquipLeft = id;
                    break;
                case QuestNotesCommon.Message.EquipPositions.Protective:
                    this.CharacterBase.EquipProtective = id;
                    break;
                
                case QuestNotesCommon.Message.EquipPositions.ProtectiveFoot:
                    this.CharacterBase.EquipProtective3 = id;
                    break;
                case QuestNotesCommon.Message.EquipPositions.ProtectiveHead:
                    this.CharacterBase.EquipProtective2 = id;
                    break;
                case QuestNotesCommon.Message.EquipPositions.Right:
                    this.CharacterBase.EquipRight = id;
                    break;

                case QuestNotesCommon.Message.EquipPositions.Sub:
                    this.CharacterBase.EquipSub = id;
                    break;
                case QuestNotesCommon.Message.EquipPositions.Sub3:
                    this.CharacterBase.EquipSub3 = id;
                    break;
                case QuestNotesCommon.Message.EquipPositions.Sub2:
                    this.CharacterBase.EquipSub2 = id;
                    break;
            }
        }

        /// <summary>
        /// <para xml:lang="en">status change</para>
        /// <para xml:lang="ja">ステータスを変更する</para>
        /// </summary>
        public void ChangeStatus(Statuses statusType, int value)
        {
            switch (statusType)
            {
                case Statuses.IsVisible:
                    this.IsVisible = value != 0;

                    var target = Manager.UserDataManager.GetBoardObject(this.Id);
                    if (target != null)
                    {
                        target.Refresh(true);
                    }
                    break;

                case Statuses.Strength:
                    CharacterBase.Strength = value;
                    break;
                case Statuses.Dexterity:
                    CharacterBase.Dexterity = value;
                    break;

                case Statuses.Intelligence:
                    CharacterBase.Intelligence = value;
                    break;
                case Statuses.Agility:
                    CharacterBase.Agility = value;
                    break;

                case Statuses.Constitution:
                    CharacterBase.Constitution = value;
                    break;
                case Statuses.Sense:
                    CharacterBase.Sense = value;
                    break;
            }
        }
        public int GetStatusValue(Statuses status)
        {
            if (status == Statuses.CurrentHP)
            {
                return this.CurrentHP;
            }
            if (status == Statuses.CurrentSP)
            {
                return this.CurrentSP;
            }
            if (status == Statuses.Will)
            {
                return this.CurrentWill;
            }
            if (status == Statuses.Agility)
            {
                return this.CharacterBase.Agility + AgilityRevision;
            }
            if (status == Statuses.Dexterity)
            {
                return this.CharacterBase.Dexterity + DexterityRevision;
            }
            if (status == Statuses.Strength)
            {
                return this.CharacterBase.Strength + StrengthRevision;
            }
            if (status == Statuses.Intelligence)
            {
                return this.CharacterBase.Intelligence + IntelligenceRevision;
            }
            if (status == Statuses.Sense)
            {
                return this.CharacterBase.Sense + SenseRevision;
            }
            if (status == Statuses.Constitution)
            {
                return this.CharacterBase.Constitution + ConstitutionRevision;
            }
            int value = 0;
			if (status != Statuses.None)
			{
				object propertyValue = this.RevisionData.GetPropertyValue(status.ToString());
				Int32.TryParse(propertyValue.ToString(), out value);
			}
            return value;
        }
        public void SetDamageType()
        {
            this.RevisionData.DamageType = questnotesWebSite.Utility.ItemUtility.GetDamageType(this.GetWeaponType());
        }

        /// <summary>
        /// <para xml:lang="en">which bonus value is added.</para>
        /// <para xml:lang="ja">ボーナス値込の数値</para>
        /// </summary>
        public int GetStatusBonusValue(Statuses status)
        {
			int result = 0;

            // 補正値
            if (status == Statuses.Atk)
            {
                result += this.RevisionData.Atk;
                int typeValue = 0;
                var type = this.GetWeaponType();
                if (type == ItemType.Bow)
                {
                    typeValue = this.GetStatusValue(Statuses.Dexterity) - 10;
                }
                else if (type == ItemType.Dagger)
                {
                    typeValue = (this.GetStatusValue(Statuses.Strength) + this.GetStatusValue(Statuses.Dexterity) - 20) / 2;
                }
                else
                {
                    typeValue = this.GetStatusValue(Statuses.Strength) - 10;
                }

                result += typeValue / 3;

            }
            else if (status == Statuses.Matk)
            {
                result += this.RevisionData.Matk;
                result += (this.GetStatusValue(Statuses.Intelligence) - 10) / 3;

            }
            else if (status == Statuses.Flee)
            {
                result = this.RevisionData.Flee;
                result += (this.GetStatusValue(Statuses.Agility) - 10) / 3;
            }
            else if (status == Statuses.Mdef)
            {
                result = this.RevisionData.Mdef;
                result += (this.GetStatusValue(Statuses.Sense) - 10) / 3;

            }
            else if (status == Statuses.Resist)
            {
                result += this.RevisionData.Resist;
                result += (this.GetStatusValue(Statuses.Sense) - 10) / 3;

            }
            else if (status == Statuses.Def)
            {
                result = this.RevisionData.Def;
                result += (this.GetStatusValue(Statuses.Constitution) -10) / 3;
            }


            else if (status.IsBasicStatus())
            {
                result += (this.GetStatusValue(status) - 10) / 3;
            }
            else
            {
                result += this.GetStatusValue(status);
			}



            return result;
        }

        /// <summary>
        /// <para xml:lang="en">Is the currently HP to zero?</para>
        /// <para xml:lang="ja">現在のHPが0になっていないか</para>
        /// </summary>
        public bool IsKnockedOut()
		{
			// Check depending on the will to
            if (this.CurrentWill <= 0 && (this.BoardObject == null || this.BoardObject.ObjectType != ObjectType.Object))
			{
				return true;
			}

            // Check the status abnormality
            Condition condition = this.Condition.Where(p => p.Type == "death" ).FirstOrDefault();
            if (condition != null)
            {
                return true;
            }
			// Check the status abnormality
			Condition condition2 = this.Condition.Where(p => p.Type == "knockout").FirstOrDefault();
			if (condition2 != null)
			{
				return true;
			}

			return false;
        }
		/// <summary>
		/// <para xml:lang="en">type</para>
		/// <para xml:lang="ja">種類</para>
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string TypeText
		{
			get { return "キャラクター - " + QuestNotesCommon.Attribute.LabeledEnumAttribute.GetLabel(CharacterBase.CharacterType); }
		}

		/// <summary>
		/// <para xml:lang="en">illustration</para>
		/// <para xml:lang="ja">イラスト</para>
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		public string ImageUrl
		{
			get { return this.CharacterBase.Image; }
		}
		/// <summary>
		/// <para xml:lang="en">id</para>
		/// <para xml:lang="ja">ID</para>
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		string IDetailData.Id
		{
			get { return this.Id; }
		}
		/// <summary>
		/// <para xml:lang="en">name</para>
		/// <para xml:lang="ja">名称</para>
		/// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		public string Name { 
			get {
                if (this.CharacterBase != null)
                {
                    return this.CharacterBase.Name;
                }
                return null;
			}
		}
		/// <summary>
		/// <para xml:lang="en">illustrator</para>
		/// <para xml:lang="ja">イラストレーター名</para>
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string IllustratorName
		{
			get { return this.CharacterBase.Illustrator; }
		}
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public string TextRight
		{
			get { return "Level " + CharacterBase.Level; }
		}
		/// <summary>
		/// <para xml:lang="en">icon</para>
		/// <para xml:lang="ja">アイコン用URI情報</para>
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Uri ThumbnailImageUri
		{
			get { return questnotesWebSite.Extend.UriExtend.CreateOrDefault(this.CharacterBase.FaceImage);}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		/// <summary>
		/// <para xml:lang="en">Now HP</para>
		/// <para xml:lang="ja">現在のHP</para>
		/// </summary>
		public int CurrentHP
		{
			get
			{
                return this.RevisionData.HP - this.DamageHP;
			}
			set
			{
                this.DamageHP = this.RevisionData.HP - value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		/// <summary>
		/// <para xml:lang="en">Now SP</para>
		/// <para xml:lang="ja">現在のSP</para>
		/// </summary>
		public int CurrentSP
		{
			get
			{
                return this.RevisionData.SP - this.DamageSP;
			}
			set
			{
                this.DamageSP = this.RevisionData.SP - value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		/// <summary>
		/// <para xml:lang="en">Now the will</para>
		/// <para xml:lang="ja">現在の意志力</para>
		/// </summary>
		public int CurrentWill
		{
			get
			{
                return this.RevisionData.Will - this.DamageWill;
			}
			set
			{
                this.DamageWill = this.RevisionData.Will - value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		/// <summary>
		/// <para xml:lang="en">Now AP</para>
		/// <para xml:lang="ja">現在のAP</para>
		/// </summary>
		public int CurrentAP
		{
			get
			{
                return this.RevisionData.AP - this.DamageAP;
			}
			set
			{
                this.DamageAP = this.RevisionData.AP - value;
			}
		}
        /// <summary>
        /// <para xml:lang="en">Help text</para>
        /// <para xml:lang="ja">場所に重なったときのヘルプテキスト</para>
        /// </summary>
        public string GetHelpText()
        {
            return String.Format("[{0}]{3}", CharacterBase.Name, CurrentHP, CurrentSP, CharacterBase.Description);
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        /// <summary>
        /// <para xml:lang="en">Initiative</para>
        /// <para xml:lang="ja">発言権</para>
        /// </summary>
        public int Initiative
        {
            get
            {
                return this.InitiativeField;
            }
            set
            {
                if ((this.InitiativeField.Equals(value) != true))
                {
                    this.InitiativeField = value;
                    this.RaisePropertyChanged("Initiative");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		/// <summary>
		/// <para xml:lang="en">Position on the board(x,y)</para>
		/// <para xml:lang="ja">ボードの位置情報</para>
		/// </summary>
		public Point Location
		{
			get { return new Point(this.LocationX, this.LocationY); }
			set { LocationX = (int)value.X; LocationY = (int)value.Y; }
		}

		public Character()
		{
			this.IsVisible = true;
			Condition = new System.Collections.ObjectModel.ObservableCollection<Condition>();
			CharacterBase = new CharacterBase ();
			PlayerCharacter = new PlayerCharacter ();
            revisionData = new RevisionData();
            revisionData.AP = 7;
            revisionData.Will = 3;
            revisionData.Move = 2;
		}
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public RevisionData RevisionData
        {
            get
            {
                if (this.revisionData == null)
                {
                    this.revisionData = new RevisionData();
                    this.revisionData.AP = 7;
                    this.revisionData.Will = 3;
                }
                return this.revisionData;
            }
            set
			{

				if ((this.revisionData != value))
				{
					this.revisionData = value;
					this.RaisePropertyChanged("RevisionData");
				}
			}
        }

        private bool isWriting = false;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		public bool IsBoss
		{
            get
            {
                if (this.CharacterBase != null)
                {
                    return this.CharacterBase.BossCharacterId == Character.SpecialCharacterString;
                }
                return false;
            }
		}
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IsRare
		{
			get
			{
                if (this.CharacterBase != null)
                {
                    return this.CharacterBase.RareCharacterId == Character.SpecialCharacterString;
                }
                return false;
			}
		}

		public override string ToString()
		{
			if (string.IsNullOrEmpty(this.Name))
			{
				return "[NoName]";
			}
			return this.Name;
		}



		internal bool HasCondition(questnotesWebSite.Enums.ConditionType condition)
        {
			return RevisionData.ConditionTypes.Contains(condition);
        }

        /// <summary>
        /// <para xml:lang="en">Refresh the notify icon.</para>
        /// <para xml:lang="ja">通知アイコンを更新します。</para>
        /// </summary>
        public void RefreshNotify()
        {
            var mainView = MainPage.GetMainViewControl();
            if (mainView == null)
            {
                return;
            }
            if (this.PlayerCharacter != null && this.IsWriting)
            {
                this.NotifyIconUrl = "/questnotesWebSite;component/Image/pen.png";
                return;
            }
            if (this.IsPartyMember)
            {
                this.NotifyIconUrl = "/questnotesWebSite;component/Image/rss.png";
                return;
            }
            if (this.IsLogin)
            {
                if (mainView.TacticsWindow.Mode == questnotesWebSite.Window.TacticsWindowMode.Action)
                {
                    if (this.IsSetAction || this.HasCondition(questnotesWebSite.Enums.ConditionType.Action))
                    {
                        this.NotifyIconUrl = "/questnotesWebSite;component/Image/wait.png";
                        return;
                    }
                }
                if (mainView.TacticsWindow.Mode == questnotesWebSite.Window.TacticsWindowMode.Reaction)
                {
                    if (this.IsSetReaction || this.HasCondition(questnotesWebSite.Enums.ConditionType.Reaction))
                    {
                        this.NotifyIconUrl = "/questnotesWebSite;component/Image/wait.png";
                        return;
                    }
                }
                if (this.PlayerCharacter != null && !String.IsNullOrEmpty(this.PlayerCharacter.NavigateRequest))
                {
                    this.NotifyIconUrl = "/questnotesWebSite;component/Image/movenext.png";
                    return;
                }
                if (this.IsWaitSync)
                {
                    this.NotifyIconUrl = "/questnotesWebSite;component/Image/wait.png";
                    return;
                }
            }
            else if (this.IsPlayerCharacter)
            {
                this.NotifyIconUrl = "/questnotesWebSite;component/Image/x.png";
                return;
            }
            this.NotifyIconUrl = null;
        }

        private async void CloseAwait()
        {
            messageGuid = Guid.NewGuid().ToString();
            string guid = messageGuid.ToString();
            await Task.Factory.StartNew(() => Thread.Sleep(5000));

            if (guid == messageGuid)
            {
                ChatContent = null;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public bool IsWriting
        {
            get
            {
                return isWriting;
            }
            set
            {
                isWriting = value;
                RaisePropertyChanged("IsWriting");

                Character target = Manager.ServiceDataManager.GetCharacter(this.Id);
                if (target != null)
                {
                    AsyncUtility.DispatcherBeginInvoke(RefreshNotify);
                }
            }
        }

        private string messageGuid;
        private string ChatContentField;

        /// <summary>
        /// <para xml:lang="en">Your message. We use them by 5 seconds.</para>
        /// <para xml:lang="ja">プレイヤーの発言。５秒間は表示される。</para>
        /// </summary>
        public string ChatContent
        {
            get
            {
                return ChatContentField;
            }
            set
            {
                if (ChatContentField != value)
                {
                    ChatContentField = value;
                    RaisePropertyChanged("ChatContent");

                    if (!String.IsNullOrEmpty(ChatContentField))
                    {
                        CloseAwait();
                    }
                }
            }
        }
        private string NotifyIconUrlField;

        /// <summary>
        /// <para xml:lang="en">Character is set Notify Icon Url(Image).</para>
        /// <para xml:lang="ja">キャラクターの通知アイコンのURL</para>
        /// </summary>
        public string NotifyIconUrl
        {
            get
            {
                return NotifyIconUrlField;
            }
            set
            {
                if (NotifyIconUrlField != value)
                {
                    NotifyIconUrlField = value;
                }
                RaisePropertyChanged("NotifyIconUrl");
            }
        }




        /// <summary>
        /// <para xml:lang="en">revision data</para>
        /// <para xml:lang="ja">補正情報</para>
        /// </summary>
        private questnotesWebSite.Data.RevisionData revisionData;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int AgilityRevision
        {
            get
            {
                return this.AgilityRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.AgilityRevisionField, value) != true))
                {
                    this.AgilityRevisionField = value;
                    this.RaisePropertyChanged("AgilityRevision");
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int ConstitutionRevision
        {
            get
            {
                return this.ConstitutionRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ConstitutionRevisionField, value) != true))
                {
                    this.ConstitutionRevisionField = value;
                    this.RaisePropertyChanged("ConstitutionRevision");
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int StrengthRevision
        {
            get
            {
                return this.StrengthRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.StrengthRevisionField, value) != true))
                {
                    this.StrengthRevisionField = value;
                    this.RaisePropertyChanged("StrengthRevision");
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int SenseRevision
        {
            get
            {
                return this.SenseRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SenseRevisionField, value) != true))
                {
                    this.SenseRevisionField = value;
                    this.RaisePropertyChanged("SenseRevision");
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int IntelligenceRevision
        {
            get
            {
                return this.IntelligenceRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IntelligenceRevisionField, value) != true))
                {
                    this.IntelligenceRevisionField = value;
                    this.RaisePropertyChanged("IntelligenceRevision");
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public int DexterityRevision
        {
            get
            {
                return this.DexterityRevisionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DexterityRevisionField, value) != true))
                {
                    this.DexterityRevisionField = value;
                    this.RaisePropertyChanged("DexterityRevision");
                }
            }
        }

        public questnotesWebSite.Enums.ItemType GetWeaponType()
        {
            var right = Manager.ServiceDataManager.GetCharacterItem(this.CharacterBase.EquipRight);
            var left = Manager.ServiceDataManager.GetCharacterItem(this.CharacterBase.EquipLeft);
            if (right != null)
            {
                if (questnotesWebSite.Utility.ItemUtility.IsWeapon(right.Item.ItemType))
                {
                    return right.Item.ItemType;
                }
            }
            if (left != null)
            {
                if (questnotesWebSite.Utility.ItemUtility.IsWeapon(left.Item.ItemType))
                {
                    return left.Item.ItemType;
                }
            }
            return questnotesWebSite.Enums.ItemType.None;
        }
        System.Windows.FrameworkElement questnotesWebSite.Interface.IDetailData.GetContent()
        {
            return new Controls.CharacterDescriptionControl(this);
        }
    }
}
