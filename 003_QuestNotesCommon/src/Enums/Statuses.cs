/*
 * Enumerates the character, combat and object properties that can be named as a status;
 * StatusMessage pairs one member with an int Value, and IsBasicStatus picks out the six core
 * abilities. Most members carry a LabeledEnum label and a Description text. Two runs carry
 * neither: EffectiveDamage to MoveDown, and DependencyActionSucceedValueHigh to
 * EffectRangePlacedObject. No member sets an explicit value, so each value is its position counted
 * from None at 0, and inserting a member shifts every value after it.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Enums
{
    /// <summary>
    /// ステータスの種類
    /// </summary>
    public enum Statuses
    {
        /// <summary>
        /// ステータスを指定しません。
        /// </summary>
        [Description("ステータスを指定しません。")]
        [LabeledEnum("なし")]
        None,
        /// <summary>
        /// 全てのステータスを指定します。
        /// </summary>
        [LabeledEnum( "全て" )]
        [Description("全てのステータスを指定します。")]
        All,
        /// <summary>
        /// 筋力のステータスを指定します。
        /// </summary>
        [LabeledEnum( "筋力" )]
        [Description("筋力のステータスを指定します。")]
        Strength,
        /// <summary>
        /// 知力のステータスを指定します。
        /// </summary>
        [LabeledEnum( "知力" )]
        [Description("知力のステータスを指定します。")]
        Intelligence,
        /// <summary>
        /// 感覚のステータスを指定します。
        /// </summary>
        [Description("感覚のステータスを指定します。")]
        [LabeledEnum("感覚")]
        Sense,
        /// <summary>
        /// 器用のステータスを指定します。
        /// </summary>
        [Description("器用のステータスを指定します。")]
        [LabeledEnum("器用")]
        Dexterity,
        /// <summary>
        /// 敏捷のステータスを指定します。
        /// </summary>
        [LabeledEnum("敏捷")]
        [Description("敏捷のステータスを指定します。")]
        Agility,
        /// <summary>
        /// 体力のステータスを指定します。
        /// </summary>
        [LabeledEnum("体力")]
        [Description("体力のステータスを指定します。")]
        Constitution,
        /// <summary>
        /// 所持金を指定します。
        /// </summary>
        [LabeledEnum("所持金")]
        [Description("所持金を指定します。")]
        Money,
        /// <summary>
        /// レベルを指定します。
        /// </summary>
        [Description("レベルを指定します。")]
        [LabeledEnum("レベル")]
        Level,
        /// <summary>
        /// CPを指定します。
        /// </summary>
        [LabeledEnum("CP")]
        [Description("CPを指定します。")]
        CP,
        /// <summary>
        /// HPを指定します。
        /// </summary>
        [Description("HPを指定します。")]
        [LabeledEnum("HP")]
        HP,
        /// <summary>
        /// SPを指定します。
        /// </summary>
        [LabeledEnum("SP")]
        [Description("SPを指定します。")]
        SP,
        /// <summary>
        /// Willを指定します。
        /// </summary>
        [Description("Willを指定します。")]
        [LabeledEnum("Will")]
        Will,
        /// <summary>
        /// APを指定します。
        /// </summary>
        [LabeledEnum("AP")]
        [Description("APを指定します。")]
        AP,
        /// <summary>
        /// 現在のAPを指定します。
        /// </summary>
        [Description("現在のAPを指定します。")]
        [LabeledEnum("現在AP")]
        CurrentAP,
        /// <summary>
        /// 現在のHPを指定します。
        /// </summary>
        [LabeledEnum("現在HP")]
        [Description("現在のHPを指定します。")]
        CurrentHP,
        /// <summary>
        /// 現在のSPを指定します。
        /// </summary>
        [LabeledEnum("現在SP")]
        [Description("現在のSPを指定します。")]
        CurrentSP,
        /// <summary>
        /// 現在のWillを指定します。
        /// </summary>
        [LabeledEnum("現在Will")]
        [Description("現在のWillを指定します。")]
        CurrentWill,
        /// <summary>
        /// 最低有効範囲を指定します。
        /// </summary>
        [Description("最低有効範囲を指定します。")]
        [LabeledEnum("MinRange")]
        MinRange,
        /// <summary>
        /// 有効範囲を指定します。
        /// </summary>
        [LabeledEnum("Range")]
        [Description("有効範囲を指定します。")]
        Range,
        /// <summary>
        /// 物理攻撃力を指定します。
        /// </summary>
        [LabeledEnum("ATK")]
        [Description("物理攻撃力を指定します。")]
        Atk,
        /// <summary>
        /// 魔法攻撃力を指定します。
        /// </summary>
        [LabeledEnum("MATK")]
        [Description("魔法攻撃力を指定します。")]
        Matk,
        /// <summary>
        /// 命中補正を指定します。
        /// </summary>
        [Description("命中補正を指定します。")]
        [LabeledEnum("HIT")]
        Hit,
        /// <summary>
        /// 回避補正を指定します。
        /// </summary>
        [Description("回避補正を指定します。")]
        [LabeledEnum("FLEE")]
        Flee,
        /// <summary>
        /// 物理防御力を指定します。
        /// </summary>
        [Description("物理防御力を指定します。")]
        [LabeledEnum("DEF")]
        Def,
        /// <summary>
        /// 魔法防御力を指定します。
        /// </summary>
        [LabeledEnum("MDEF")]
        [Description("魔法防御力を指定します。")]
        Mdef,
        /// <summary>
        /// 速度補正を指定します。
        /// </summary>
        [Description("速度補正を指定します。")]
        [LabeledEnum("SPEED")]
        Speed,
        /// <summary>
        /// 抵抗補正を指定します。
        /// </summary>
        [Description("抵抗補正を指定します。")]
        [LabeledEnum("RESIST")]
        Resist,
        /// <summary>
        /// NPCパーティーかを指定します。
        /// </summary>
        [Description("NPCパーティーかを指定します。")]
        [LabeledEnum("NPCパーティー")]
        IsPartyMember,
        /// <summary>
        /// オブジェクトが可視かを指定します。
        /// </summary>
        [LabeledEnum("可視オブジェクト")]
        [Description("オブジェクトが可視かを指定します。")]
        IsVisible,
        /// <summary>
        /// AIの敵味方の判断するためのサイドを指定します。
        /// </summary>
        [Description("AIの敵味方の判断するためのサイドを指定します。")]
        [LabeledEnum("サイド")]
        Side,
        /// <summary>
        /// 火属性の補正ダメージを指定します。
        /// </summary>
        [Description("火属性の補正ダメージを指定します。")]
        [LabeledEnum("火補正")]
        Fire,
        /// <summary>
        /// 火属性の耐性ダメージを指定します。
        /// </summary>
        [Description("火属性の耐性ダメージを指定します。")]
        [LabeledEnum("火耐性")]
        FireDef,
        /// <summary>
        /// 水属性の補正ダメージを指定します。
        /// </summary>
        [LabeledEnum("水補正")]
        [Description("水属性の補正ダメージを指定します。")]
        Water,
        /// <summary>
        /// 水属性の耐性ダメージを指定します。
        /// </summary>
        [Description("水属性の耐性ダメージを指定します。")]
        [LabeledEnum("水耐性")]
        WaterDef,
        /// <summary>
        /// 風属性の補正ダメージを指定します。
        /// </summary>
        [LabeledEnum("風補正")]
        [Description("風属性の補正ダメージを指定します。")]
        Wind,
        /// <summary>
        /// 風属性の耐性ダメージを指定します。
        /// </summary>
        [Description("風属性の耐性ダメージを指定します。")]
        [LabeledEnum("風耐性")]
        WindDef,
        /// <summary>
        /// 土属性の補正ダメージを指定します。
        /// </summary>
        [LabeledEnum("土補正")]
        [Description("土属性の補正ダメージを指定します。")]
        Earth,
        /// <summary>
        /// 土属性の耐性ダメージを指定します。
        /// </summary>
        [Description("土属性の耐性ダメージを指定します。")]
        [LabeledEnum("土耐性")]
        EarthDef,
        /// <summary>
        /// 光属性の補正ダメージを指定します。
        /// </summary>
        [Description("光属性の補正ダメージを指定します。")]
        [LabeledEnum("光補正")]
        Light,
        /// <summary>
        /// 光属性の耐性ダメージを指定します。
        /// </summary>
        [LabeledEnum("光耐性")]
        [Description("光属性の耐性ダメージを指定します。")]
        LightDef,
        /// <summary>
        /// 闇属性の補正ダメージを指定します。
        /// </summary>
        [Description("闇属性の補正ダメージを指定します。")]
        [LabeledEnum("闇補正")]
        Dark,
        /// <summary>
        /// 闇属性の耐性ダメージを指定します。
        /// </summary>
        [LabeledEnum("闇耐性")]
        [Description("闇属性の耐性ダメージを指定します。")]
        DarkDef,
        /// <summary>
        /// 刺タイプの補正ダメージを指定します。
        /// </summary>
        [Description("刺タイプの補正ダメージを指定します。")]
        [LabeledEnum("刺補正")]
        Sting,
        /// <summary>
        /// 刺タイプの耐性ダメージを指定します。
        /// </summary>
        [LabeledEnum("刺耐性")]
        [Description("刺タイプの耐性ダメージを指定します。")]
        StingDef,
        /// <summary>
        /// 斬タイプの補正ダメージを指定します。
        /// </summary>
        [Description("斬タイプの補正ダメージを指定します。")]
        [LabeledEnum("斬補正")]
        Cut,
        /// <summary>
        /// 斬タイプの耐性ダメージを指定します。
        /// </summary>
        [Description("斬タイプの耐性ダメージを指定します。")]
        [LabeledEnum("斬耐性")]
        CutDef,
        /// <summary>
        /// 打タイプの補正ダメージを指定します。
        /// </summary>
        [Description("打タイプの補正ダメージを指定します。")]
        [LabeledEnum("打補正")]
        Blow,
        /// <summary>
        /// 打タイプの耐性ダメージを指定します。
        /// </summary>
        [LabeledEnum("打耐性")]
        [Description("打タイプの耐性ダメージを指定します。")]
        BlowDef,
        /// <summary>
        /// 重量を指定します。
        /// </summary>
        [LabeledEnum("重量")]
        [Description("重量を指定します。")]
        Weight,
        /// <summary>
        /// 移動力を指定します。
        /// </summary>
        [LabeledEnum("Move")]
        [Description("移動力を指定します。")]
        Move,
        /// <summary>
        /// Value 52, right after Move at 51. With no LabeledEnum or Description, a lookup of those
        /// attributes on this member, or on any of the 43 after it up to MoveDown, finds nothing.
        /// </summary>
        EffectiveDamage,
        /// <summary>
        /// EffectiveRecover is 53, EffectiveCondition 54 and EffectiveMoving 55.
        /// </summary>
        EffectiveRecover,
        EffectiveCondition,
        EffectiveMoving,
        /// <summary>
        /// Exp is 56; counting on, UniqueExp is 57, NextExp 58, Crt 59 and Luk 60.
        /// </summary>
        Exp,
        UniqueExp,
        NextExp,
        Crt,
        Luk,
        /// <summary>
        /// NextLevel is 61 and NextTotalExp 62.
        /// </summary>
        NextLevel,
        NextTotalExp,
        /// <summary>
        /// BaseOP is 63, PluralOP 64 and PluralAddE 65.
        /// </summary>
        BaseOP,
        PluralOP,
        PluralAddE,
        /// <summary>
        /// BaseAtk (66) through BaseLuk (71) are separate from the six core abilities, so
        /// IsBasicStatus returns false for them; BaseAgi is not Agility.
        /// </summary>
        BaseAtk,
        BaseDef,
        BaseMat,
        BaseMdf,
        BaseAgi,
        BaseLuk,
        /// <summary>
        /// PluralAtk through PluralLuk take 72 to 77.
        /// </summary>
        PluralAtk,
        PluralDef,
        PluralMat,
        PluralMdf,
        PluralAgi,
        PluralLuk,
        /// <summary>
        /// The E-suffixed Base members take 78 to 83.
        /// </summary>
        BaseAtkE,
        BaseDefE,
        BaseMatE,
        BaseMdfE,
        BaseAgiE,
        BaseLukE,
        /// <summary>
        /// AttackUp is 84. The Up/Down pairs alternate from here, so each Up has an even value and
        /// its Down the next odd one, ending at MoveDown with 95.
        /// </summary>
        AttackUp,
        AttackDown,
        DefenseUp,
        DefenseDown,
        /// <summary>
        /// DamageReductionPhysicalUp is 88 and its Down 89; the Spirit pair follows at 90 and 91.
        /// </summary>
        DamageReductionPhysicalUp,
        DamageReductionPhysicalDown,
        DamageReductionSpiritUp,
        DamageReductionSpiritDown,
        /// <summary>
        /// ResistUp (92) and ResistDown (93) are separate from Resist at 28.
        /// </summary>
        ResistUp,
        ResistDown,
        /// <summary>
        /// MoveUp (94) and MoveDown (95) are separate from Move at 51; MoveDown closes the first
        /// unlabelled run, and HinderOccurNon at 96 carries a label again.
        /// </summary>
        MoveUp,
        MoveDown,
        /// <summary>
        /// 妨害不発生を指定します。
        /// </summary>
        [LabeledEnum("妨害不発生")]
        [Description("妨害不発生を指定します。")]
        HinderOccurNon,
        /// <summary>
        /// Value 97. This second unlabelled run ends at EffectRangePlacedObject with 103, and
        /// Refresh (104) and Hide (105) are labelled again.
        /// </summary>
        DependencyActionSucceedValueHigh,
        DependencyActionFailureValueLow,
        /// <summary>
        /// EffectRangeObjectId is 99, TargetObjectId 100 and ItemSlotIndex 101.
        /// </summary>
        EffectRangeObjectId,
        TargetObjectId,
        ItemSlotIndex,
        EffectRangeShape,
        EffectRangePlacedObject,
        /// <summary>
        /// 全回復を指定します。
        /// </summary>
        [LabeledEnum("全回復")]
        [Description("全回復を指定します。")]
        Refresh,
        /// <summary>
        /// 迷彩の効果を指定します。
        /// </summary>
        [LabeledEnum("迷彩")]
        [Description("迷彩の効果を指定します。")]
        Hide,
    }

    /// <summary>
    /// Extension holder, so the check is written status.IsBasicStatus() on any Statuses value.
    /// </summary>
    public static class StatusesExtend
    {
        /// <summary>
        /// 基本となるキャラクターの能力値項目かを取得する。
        /// 具体的に六つのプロパティのいずれかかをかえす
        /// </summary>
        /// <returns></returns>
        public static bool IsBasicStatus(this Statuses status)
        {
            // The six ability members sit together at values 2 to 7, Strength through
            // Constitution. This names each one rather than testing that range, so reordering the
            // enum does not change the answer.
            if(status == Statuses.Agility
                || status == Statuses.Constitution
                || status == Statuses.Dexterity
                || status == Statuses.Intelligence
                || status == Statuses.Sense
                || status == Statuses.Strength)
            {
                // For example, Dexterity (5) lands here and returns true.
                return true;
            }

            // Every other member returns false, including None, All, the current and maximum pools
            // and the Base members; All is not expanded to mean the six abilities.
            return false;
        }
    }
}
