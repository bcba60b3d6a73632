namespace questnotesWebSite.ServiceReference1 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardVT9tNevA))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RelatedEnd", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterBaseVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfClassVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfSkillVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemSeriesVT9tNevA))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPlayerCharacterVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfUserVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfTagVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfRoomVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardObjectVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPartyVT9tNevA))]
    public class RelatedEnd : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfClassVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfRoomVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfTagVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfUserVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPlayerCharacterVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfSkillVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemSeriesVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterVT9tNevA))]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReference", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterBaseVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardItemVT9tNevA))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPartyVT9tNevA))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardObjectVT9tNevA))]
    public class EntityReference : RelatedEnd {
        
        private EntityKey EntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityKey EntityKey {
            get {
                return this.EntityKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityKeyField, value) != true)) {
                    this.EntityKeyField = value;
                    this.RaisePropertyChanged("EntityKey");
                }
            }
        }
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfBoardObjectVT9tNevA", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityReferenceOfBoardObjectVT9tNevA : EntityReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfBoardVT9tNevA", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityReferenceOfBoardVT9tNevA : EntityReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfCharacterBaseVT9tNevA", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityReferenceOfCharacterBaseVT9tNevA : EntityReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfPartyVT9tNevA", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityReferenceOfPartyVT9tNevA : EntityReference {
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReferenceOfPlayerCharacterVT9tNevA", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Objects.DataClasses")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EntityReferenceOfPlayerCharacterVT9tNevA : EntityReference {
    }
    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterScenario>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QuestState))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SkillType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Item>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Skill>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterBase>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Party))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityKeyMember", Namespace="http://schemas.datacontract.org/2004/07/System.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IdentifyToken))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterMinimal>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterMinimal))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<RoundData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RoundData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<ResultData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResultData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ActionData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ActionDataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<EffectData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EffectData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<SupportActionData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SupportActionData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WillType>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(WillType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<ReactionData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReactionData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<ActionData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Character))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Board))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<BoardItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Character>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterClass>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterClass))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Class))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterItem>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterSkill>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterSkill))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Skill))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Drop>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Drop))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Item))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemSeries))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<BoardVariable>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Room>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Room))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<PlayerCharacter>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PlayerCharacter))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterFriend>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterFriend))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterScenario))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<CharacterVariable>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CharacterVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Scenario))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<GlobalVariable>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GlobalVariable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Review>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Review))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Block>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Block))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Favorite>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Favorite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<ScenarioTag>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScenarioTag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Tag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Condition>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Condition))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemSeriesVT9tNevA))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<Scenario>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SkillTimingType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserProfileType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ChangeVisibleDataType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EventInvokerType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SkillLevelupType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardDataType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InviteType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EffectType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Directions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ActionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReactionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProfileType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KickType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(GetCharacterDataFlag))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BoardActionType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MessageType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityKey))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<EntityKeyMember>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StructuralObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelatedEnd))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterBaseVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfClassVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfSkillVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterItemVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPlayerCharacterVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCharacterScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfScenarioVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfUserVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfTagVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfRoomVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfBoardObjectVT9tNevA))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfPartyVT9tNevA))]
    public class EntityKeyMember : object, System.ComponentModel.INotifyPropertyChanged {
        private string KeyField;
        
        private object ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CharacterMinimal", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Data")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CharacterMinimal : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string BaseCharacterIdField;
        
        private BoardObject BoardObjectField;
        
        private string CharacterIdField;
        
        private bool IsLoginField;
        
        private bool IsPlayerCharacterField;
        
        private string LocalSourceIdField;
        
        private int LocationXField;
        
        private int LocationYField;
        
        private string NameField;
        
        private string ThumbnailField;
        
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
        public bool IsLogin {
            get {
                return this.IsLoginField;
            }
            set {
                if ((this.IsLoginField.Equals(value) != true)) {
                    this.IsLoginField = value;
                    this.RaisePropertyChanged("IsLogin");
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
        public string Thumbnail {
            get {
                return this.ThumbnailField;
            }
            set {
                if ((object.ReferenceEquals(this.ThumbnailField, value) != true)) {
                    this.ThumbnailField = value;
                    this.RaisePropertyChanged("Thumbnail");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
