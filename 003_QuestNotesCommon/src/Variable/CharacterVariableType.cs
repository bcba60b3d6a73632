/*
 * Lists the character properties a script can read, with no labels or descriptions attached.
 * Values are implicit and follow declaration order, so inserting a member shifts every later
 * number. For example, BaseId comes right after Id and so gets 34.
 */
using System;

namespace QuestNotesCommon.Variable
{
    /// <summary>
    /// キャラクターで利用可能な変数
    /// </summary>
    public enum CharacterVariableType
    {
        #region Enums (68)
        Age,
        Agility,
        AP,
        Attribute,
        AtkDice,
        AtkValue,
        Condition,
        Constitution,
        Courtesy,
        CP,
        Creator,
        CurrentAP,
        CurrentHP,
        CurrentSP,
        Def,
        Description,
        Devotedly,
        Dexterity,
        EquipLeft,
        EquipProtective,
        EquipProtective2,
        EquipProtective3,
        EquipRight,
        EquipSub,
        EquipSub2,
        EquipSub3,
        Experience,
        FaceImage,
        Flee,
        FleeDice,
        Hit,
        HitDice,
        HP,
        Id,
        BaseId,
        Illustrator,
        Image,
        Intelligence,
        Level,
        LocationX,
        LocationY,
        Matk,
        MatkDice,
        Mdef,
        Money,
        Movement,
        Name,
        Personality,
        Range,
        Resist,
        ResistDice,
        Sense,
        Seriously,
        Sex,
        SP,
        Side,
        Speed,
        Strength,
        Type,
        Will,
        CurrentWill,
        IsPlayerCharacter,
        IsPartyMember,
        IsVisible,
        CharacterItem,
        CharacterSkill,
        CharacterClass,
        Party,
        /// <summary>
        /// Because Luk is added last, it takes the value 68 and leaves the numbers of earlier
        /// members unchanged.
        /// </summary>
        Luk,
        #endregion
    }
}
