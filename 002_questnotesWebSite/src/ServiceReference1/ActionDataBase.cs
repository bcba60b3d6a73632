using System.Linq;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.ServiceReference1 {
    /// <summary>
    /// 一連のアクションに共通するデータを持つ抽象クラス
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionDataBase", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(questnotesWebSite.ServiceReference1.ReactionData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(questnotesWebSite.ServiceReference1.ActionData))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ActionDataBase : object, System.ComponentModel.INotifyPropertyChanged, questnotesWebSite.Interface.IActionData, questnotesWebSite.Interface.IServiceAsync<CharacterSkill>, questnotesWebSite.Interface.IServiceAsync<CharacterItem>, questnotesWebSite.Interface.IServiceAsync<Skill> {
        
        private int ActualHitValueField;
        
        private string CharacterIdField;
        
        private string EffectableDataIdField;
        
        private QuestNotesCommon.Action.HitResult HitResultField;
        
        private string IdField;
        
        private int LocationXField;
        
        private int LocationYField;
        
        private System.Collections.ObjectModel.ObservableCollection<EffectData> ResultEffectsField;
        
        private System.Collections.ObjectModel.ObservableCollection<SupportActionData> SupportActionsField;
        
        private string TargetCharacterIdField;
        
        private string TargetCharacterItemIdField;
        
        private string TargetPartsField;
        
        private System.Collections.ObjectModel.ObservableCollection<WillType> WillsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;
        
        private int apValue;
        
        private questnotesWebSite.Interface.IEffectableData effectableData;
        
        private questnotesWebSite.Interface.IRefreshableControl control;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ActualHitValue {
            get {
                return this.ActualHitValueField;
            }
            set {
                if ((this.ActualHitValueField.Equals(value) != true)) {
                    this.ActualHitValueField = value;
                    this.RaisePropertyChanged("ActualHitValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CharacterId {
            get {
                return this.CharacterIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CharacterIdField, value) != true)) {
                    this.CharacterIdField = value;
                    this.RaisePropertyChanged("CharacterId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EffectableDataId {
            get {
                return this.EffectableDataIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectableDataIdField, value) != true)) {
                    this.EffectableDataIdField = value;
                    this.RaisePropertyChanged("EffectableDataId");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public virtual string ThumbnailUri {
            get {
                return null;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual int AP {
            get {
                return this.apValue;
            }
            set {
                this.apValue = value;
            }
        }
        
        public bool IsRequireTargetCharacterAction() {
            System.Collections.Generic.List<EffectData> effects = this.EffectableData.EffectList;
            return (questnotesWebSite.Utility.EffectUtility.RecurrenceCheck(effects, ((System.Predicate<EffectData>)(delegate (EffectData p) {
                return (p.IsRequireTargetCharacter == false);
            }))) != true);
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
        public System.Collections.ObjectModel.ObservableCollection<EffectData> ResultEffects {
            get {
                return this.ResultEffectsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultEffectsField, value) != true)) {
                    this.ResultEffectsField = value;
                    this.RaisePropertyChanged("ResultEffects");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<SupportActionData> SupportActions {
            get {
                return this.SupportActionsField;
            }
            set {
                if ((object.ReferenceEquals(this.SupportActionsField, value) != true)) {
                    this.SupportActionsField = value;
                    this.RaisePropertyChanged("SupportActions");
                }
            }
        }
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetCharacterItemId {
            get {
                return this.TargetCharacterItemIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetCharacterItemIdField, value) != true)) {
                    this.TargetCharacterItemIdField = value;
                    this.RaisePropertyChanged("TargetCharacterItemId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TargetParts {
            get {
                return this.TargetPartsField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetPartsField, value) != true)) {
                    this.TargetPartsField = value;
                    this.RaisePropertyChanged("TargetParts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<WillType> Wills {
            get {
                return this.WillsField;
            }
            set {
                if ((object.ReferenceEquals(this.WillsField, value) != true)) {
                    this.WillsField = value;
                    this.RaisePropertyChanged("Wills");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                    while ((object.ReferenceEquals(current, previous) != true));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedHandler;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, combined, previous);
                }
                    while ((object.ReferenceEquals(current, previous) != true));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        protected void RunEffect(EffectData item, ActionData baseAction = null) {
            System.Collections.Generic.List<Character> BoardActiveCharacterList = questnotesWebSite.Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
            var characterList =
                from p in BoardActiveCharacterList
                where p.Id == this.CharacterId
                select p;
            // 行動者
            Character character = characterList.FirstOrDefault();
            var targetCharacterList =
                from p in BoardActiveCharacterList
                where ((p.Id == item.TargetCharacterId) || (p.PrivateId == item.TargetCharacterId))
                select p;
            // 行動対象者
            Character target = targetCharacterList.FirstOrDefault();
            if ((target != null)) {
                // 行動によるエフェクトを実行
                var effect = questnotesWebSite.Utility.EffectUtility.GetEffect(item);
                effect.RunEffect(this, baseAction);
                // 連携エフェクトがあるなら実行
                if ((item.ActualValue > 0)) {
                    if ((item.ChainedEffect.Count != 0)) {
                        foreach (EffectData chainedEffect in item.ChainedEffect) {
                            chainedEffect.HitResult = item.HitResult;
                            this.RunEffect(chainedEffect, baseAction);
                        }
                    }
                }
                // リアクショントリガを実行
                // 被ダメージ直後を想定（Action, Skill, HittedReaction)
                questnotesWebSite.Utility.ActionUtility.runReactionTrigger(target, this);
            }
        }

        public void SetHitAction() {
            System.Collections.Generic.List<Character> BoardActiveCharacterList = questnotesWebSite.Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
            var characterList =
                from p in BoardActiveCharacterList
                where p.Id == this.CharacterId
                select p;
            var targetList =
                from p in BoardActiveCharacterList
                where p.Id == this.TargetCharacterId
                select p;
            Character character = characterList.FirstOrDefault();
            Character target = targetList.FirstOrDefault();
            // 砲撃迷彩の効果
            int hide = character.GetStatusBonusValue(QuestNotesCommon.Enums.Statuses.Hide);
            // ダイスを振る
            int hitValue = questnotesWebSite.Utility.DiceUtility.Roll(6, 3);
            var baseActionData = this as ActionData;
            // アクションの場合
            if (this is ActionData) {
                if (baseActionData.ActionType == ActionType.Action) {
                    this.HitResult = QuestNotesCommon.Action.HitResult.Hit;
                }
                // アタック、スキルのクリティカル、ファンブルの判定
                if (baseActionData.ActionType == ActionType.Attack
                    || baseActionData.ActionType == ActionType.Skill) {
                    if (hitValue >= 17) {
                        this.HitResult = QuestNotesCommon.Action.HitResult.Critical;
                    }
                    if (hitValue <= 4) {
                        this.HitResult = QuestNotesCommon.Action.HitResult.Fumble;
                    }
                }
            }
            else {
                if (hitValue >= 17) {
                    this.HitResult = QuestNotesCommon.Action.HitResult.Critical;
                }
                if (hitValue <= 4) {
                    this.HitResult = QuestNotesCommon.Action.HitResult.Fumble;
                }
            }
            // 命中値を計算する
            hitValue += character.RevisionData.Hit;
            hitValue += questnotesWebSite.Utility.DiceUtility.Roll(6, character.RevisionData.HitDice + (this.Wills.Where(p => p == WillType.Hit)).Count());
            if (this.EffectableData is CharacterSkill) {
                CharacterSkill currentSkill = this.EffectableData as CharacterSkill;
                hitValue += currentSkill.Skill.Hit + this.EffectableData.RevisionData.Hit;
                hitValue += questnotesWebSite.Utility.DiceUtility.Roll(6, currentSkill.Skill.HitDice + this.EffectableData.RevisionData.HitDice);
            }
            this.ActualHitValue = hitValue;
        }

        public QuestNotesCommon.Action.HitResult IsHitActionForActionCharacter() {
            if (this.IsDirectionTarget()) {
                return QuestNotesCommon.Action.HitResult.Hit;
            }
            System.Collections.Generic.List<Character> BoardActiveCharacterList = questnotesWebSite.Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
            var characterList =
                from p in BoardActiveCharacterList
                where p.Id == this.CharacterId
                select p;
            var targetCharacterList =
                from p in BoardActiveCharacterList
                where p.Id == this.TargetCharacterId
                select p;
            Character character;
            character = characterList.FirstOrDefault();
            Character targetCharacter = targetCharacterList.FirstOrDefault();

            if ((targetCharacter == null)) {
                if (this.IsRequireTargetCharacterAction() == true) {
                    return QuestNotesCommon.Action.HitResult.FailedByObject;
                }
                targetCharacter = new Character();
                targetCharacter.LocationX = this.LocationX;
                targetCharacter.LocationY = this.LocationY;
            }
            int distY = System.Math.Abs(character.LocationY - targetCharacter.LocationY);
            int distX = System.Math.Abs(character.LocationX - targetCharacter.LocationX);
            // 射程はデフォルトでレンジ1
            int range = 1 + character.RevisionData.Range;
            if (this.EffectableData is CharacterSkill) {
                CharacterSkill currentSkill = this.EffectableData as CharacterSkill;
                if (currentSkill.Skill.IsRangeFixed) {
                    range = currentSkill.Skill.Range + this.EffectableData.RevisionData.Range;
                }
                else {
                    range += currentSkill.Skill.Range + this.EffectableData.RevisionData.Range;
                }
            }
            // 効果距離を-1としている場合は効果距離不問のスキルである
            if (range == -1) {
                return QuestNotesCommon.Action.HitResult.Hit;
            }
            if (range < System.Math.Max(distY, distX)) {
                return QuestNotesCommon.Action.HitResult.FailedByRange;
            }
            return QuestNotesCommon.Action.HitResult.Hit;
        }

        public bool IsDirectionTarget() {
            System.Collections.Generic.List<EffectData> effects = this.EffectableData.EffectList;
            return (questnotesWebSite.Utility.EffectUtility.RecurrenceCheck(effects, ((System.Predicate<EffectData>)(delegate (EffectData p) {
                return (p.IsDirectionTarget == true);
            }))) == true);
        }

        public QuestNotesCommon.Action.HitResult IsValid(bool isSkill, questnotesWebSite.Enums.ConditionType type, ActionData action = null) {
            System.Collections.Generic.List<Character> BoardActiveCharacterList = questnotesWebSite.Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
            var characterList =
                from p in BoardActiveCharacterList
                where (p.Id == this.CharacterId)
                select p;
            Character character;
            character = characterList.FirstOrDefault();
            if ((character != null)) {
                // データの再設定
                EffectableData.RefreshRevision(character, action);

                // 状態異常による行動不能
                if (character.IsKnockedOut()) {
                    return QuestNotesCommon.Action.HitResult.No;
                }
                // 状態異常による行動不能
                if (character.HasCondition(type)) {
                    return QuestNotesCommon.Action.HitResult.No;
                }
                // WillTypeがある場合は能力を失うチェックを入れる
                if ((this.Wills.Count != 0)) {
                    if (character.HasCondition(questnotesWebSite.Enums.ConditionType.Will)) {
                        return QuestNotesCommon.Action.HitResult.No;
                    }
                }
                if ((string.IsNullOrEmpty(this.TargetCharacterId) == false)) {
                    var targetCharacterList =
                        from p in BoardActiveCharacterList
                        where p.Id == this.TargetCharacterId
                        select p;
                    // 行動対象者
                    Character target;
                    target = targetCharacterList.FirstOrDefault();
                }
                int willCost = 0;
                // スキルの場合はSPを確認する
                if (isSkill) {
                    CharacterSkill currentSkill = this.EffectableData as CharacterSkill;
                    if (character.HasCondition(questnotesWebSite.Enums.ConditionType.Skill)) {
                        return QuestNotesCommon.Action.HitResult.No;
                    }
                    if ((currentSkill.Skill.IsSpell && character.HasCondition(questnotesWebSite.Enums.ConditionType.Spell)) || currentSkill.IsTempDelete) {
                        return QuestNotesCommon.Action.HitResult.No;
                    }
                    if ((!currentSkill.Skill.IsSpell && character.HasCondition(questnotesWebSite.Enums.ConditionType.Arts))) {
                        return QuestNotesCommon.Action.HitResult.No;
                    }
                    int sp = currentSkill.Skill.SP - this.EffectableData.RevisionData.SP;
                    // SPを持っていない場合
                    if ((character.CurrentSP < sp) && (this.Wills.Where(p => p == WillType.SP).Count() == 0)) {
                        return QuestNotesCommon.Action.HitResult.FailedBySP;
                    }
                    willCost = currentSkill.Skill.Will;
                }
                int cost = this.AP;
                // AP（ダメージ）が最大値以上の場合はAPを消費して行動できない
                if ((((character.DamageAP + cost - (this.Wills.Where(p => p == WillType.AP).Count())) > character.RevisionData.AP) && MainPage.GetMainViewControl().TacticsWindow.Round != 0) && MainPage.GetMainViewControl().TacticsWindow.IsSurprise == false) {
                    return QuestNotesCommon.Action.HitResult.FailedByAP;
                }
                if (this.EffectableData != null) {
                    // スキル以外、または効果距離不問のスキルの場合は自分を対象
                    CharacterSkill currentSkill = this.EffectableData as CharacterSkill;
                    if (currentSkill == null || currentSkill.Skill.Range == -1) {
                        this.TargetCharacterId = this.CharacterId;
                    }
                }
                // 行動不能になる場合
                if (((this.Wills.Count + willCost) >= character.CurrentWill)) {
                    return QuestNotesCommon.Action.HitResult.FailedByWill;
                }
                // 対象者がいない場合
                if (string.IsNullOrEmpty(this.TargetCharacterId) && IsRequireTargetCharacterAction()) {
                    return QuestNotesCommon.Action.HitResult.FailedByObject;
                }
            }
            return QuestNotesCommon.Action.HitResult.Hit;
        }

        /// <summary>
        /// 対象者を設定せず、場所の指定がある場合は対象者IDを取得する
        /// 対象者を設定している場合は対象者の場所を取得する
        /// </summary>
        public void SetTargetEach() {
            System.Collections.Generic.List<Character> BoardActiveCharacterList = questnotesWebSite.Manager.UserDataManager.GetBoardActiveCharacterList(true, true);
            if ((string.IsNullOrEmpty(this.TargetCharacterId) == true)) {
                // 行動者を取得する
                var characterList =
                    from p in BoardActiveCharacterList
                    where p.Id == this.CharacterId
                    select p;
                // 対象者を取得する
                var targetCharacterList =
                    from p in BoardActiveCharacterList
                    where p.LocationX == this.LocationX && p.LocationY == this.LocationY
                    select p;
                Character target = targetCharacterList.FirstOrDefault();
                if ((target != null)) {
                    this.TargetCharacterId = target.Id;
                }
            }
            else {
                if (this.LocationX == -1 && this.LocationY == -1) {
                    // 対象者を取得する
                    var targetCharacterList =
                        from p in BoardActiveCharacterList
                        where p.Id == this.TargetCharacterId
                        select p;
                    Character target = targetCharacterList.FirstOrDefault();
                    if ((target != null)) {
                        this.LocationX = target.LocationX;
                        this.LocationY = target.LocationY;
                    }
                }
            }
        }

        public void SetTargetToEffect() {
            // 行動対象者の指定
            questnotesWebSite.Utility.EffectUtility.RecurrenceChange(this.EffectableData.EffectList,
                ((System.Action<EffectData>)(delegate (EffectData effect) {
                    effect.TargetCharacterId = this.TargetCharacterId;
                    effect.LocationX = this.LocationX;
                    effect.LocationY = this.LocationY;
                })));
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        public questnotesWebSite.Interface.IEffectableData EffectableData {
            get {
                return this.effectableData;
            }
            set {
                this.effectableData = value;
            }
        }


        /// <summary>
        /// 同期を呼び出したクラスのコントロールを取得
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public questnotesWebSite.Interface.IRefreshableControl Control {
            get {
                return this.control;
            }
            set {
                this.control = value;
            }
        }
        
        /// <summary>
        /// 同期の役割
        /// </summary>
        public void SetServiceData(CharacterSkill data) {
            if ((data != null)) {
                this.EffectableData = data.Clone();
                if ((this.Control != null)) {
                    this.Control.Refresh();
                }
            }
        }
        
        public void SetServiceData(CharacterItem data) {
            if ((data != null)) {
                this.EffectableData = data.Clone();
                if ((this.Control != null)) {
                    this.Control.Refresh();
                }
            }
        }
        
        public void SetServiceData(Skill data) {
            if ((data != null)) {
                this.EffectableData = new CharacterSkill{ Skill = data }.Clone();
                if ((this.Control != null)) {
                    this.Control.Refresh();
                }
            }
        }
    }
}
