/*
 * Lists the item properties that can be read from a character's item. There are no labels or
 * explicit numbers.
 */
namespace QuestNotesCommon.Variable
{
    public enum CharacterItemVariableType
    {
        BaseId,
        Level,
        Id,
        Name,
        Creator,
        Description,
        Illustrator,
        Image,
        ItemType,
        SizeType,
        ThumbnailUri,
        Weight
    }
}
