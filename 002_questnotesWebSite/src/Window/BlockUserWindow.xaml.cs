/*
 * Defines what a block applies to, a character or a word, each with a display label.
 */
namespace questnotesWebSite.Window
{
	using QuestNotesCommon.Attribute;
    public enum BlockType
    {
        [LabeledEnum("キャラクター")]
        Character,
        [LabeledEnum("単語")]
        Word,
    }
}
