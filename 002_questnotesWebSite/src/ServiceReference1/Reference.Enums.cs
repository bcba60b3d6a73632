namespace questnotesWebSite.ServiceReference1 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActionType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum ActionType : int {
        [QuestNotesCommon.Attribute.DescriptionAttribute("アクションを指定しません。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("なし")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("攻撃")]
        [QuestNotesCommon.Attribute.DescriptionAttribute("攻撃を指定します。")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attack = 1,
        
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("待機")]
        [QuestNotesCommon.Attribute.DescriptionAttribute("待機を指定します。")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wait = 2,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("アイテムを指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("アイテム")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Item = 3,
        
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("スキル")]
        [QuestNotesCommon.Attribute.DescriptionAttribute("スキルを指定します。")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Skill = 4,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("移動を指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("移動")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Move = 5,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("アクションを指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("アクション")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Action = 6,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("応急手当を指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("応急手当")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstAid = 7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardActionType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum BoardActionType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Action = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reaction = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Navigate = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BoardDataType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum BoardDataType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Name = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Image = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OwnerScenarioId = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveSound = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsAllowActivate = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeVisibleDataType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum ChangeVisibleDataType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scenairo = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Review = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Directions", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.FlagsAttribute()]
    public enum Directions : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Up = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Down = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Back = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Front = 64,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EffectType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum EffectType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Damage = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DamageSP = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DamageAP = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DamageWill = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Recover = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecoverAP = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecoverSP = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecoverWill = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GetCondition = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearCondition = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Event = 11,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventInvokerType", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    public enum EventInvokerType : int {
        [QuestNotesCommon.Attribute.DescriptionAttribute("呼び出し元と同じ設定を指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("継承")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Inherit = 0,
        
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("パーソナル")]
        [QuestNotesCommon.Attribute.DescriptionAttribute("個人用のイベントを指定します。")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Personal = 1,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("パーティー全員で同期するイベントを指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("パーティー")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Party = 2,
        
        [QuestNotesCommon.Attribute.DescriptionAttribute("ボード全員で同期するイベントを指定します。")]
        [QuestNotesCommon.Attribute.LabeledEnumAttribute("ボード")]
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Board = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCharacterDataFlag", Namespace="http://schemas.datacontract.org/2004/07/QuestNotesServiceLibrary.Enums")]
    [System.FlagsAttribute()]
    public enum GetCharacterDataFlag : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Skill = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SkillDeep = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Item = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ItemDeep = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quest = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuestDeep = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Class = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClassDeep = 256,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Party = 512,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartyDeep = 1024,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Drop = 2048,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Board = 4096,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BoardDeep = 8192,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Friend = 16384,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Room = 32768,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoomDeep = 65536,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Condition = 131072,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BoardObject = 262144,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BaseCharacter = 16777216,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlayerCharacter = 33554432,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 67108864,
    }
}
