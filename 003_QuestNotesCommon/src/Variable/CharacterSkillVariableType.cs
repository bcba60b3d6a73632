/*
 * Lists the skill properties that can be read from a character's skill. Members carry no
 * attributes, so their integer values follow declaration order, starting with AP at 0.
 */
using System;

namespace QuestNotesCommon.Variable
{
    public enum CharacterSkillVariableType
    {
        AP,
        Creator,
        Delay,
        Description,
        Hit,
        HitDice,
        Id,
        Illustrator,
        Image,
        IsRangeFix,
        Level,
        Range,
        Name,
        SP,
        Speed,
        ThumbnailUri,
        Wait,
        RequireClass,
        BaseId
    }
}
