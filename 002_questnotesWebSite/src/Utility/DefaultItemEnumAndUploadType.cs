/*
 * Declares two enums: a one-member item filter that carries a display label, and the categories an
 * upload can belong to.
 */
namespace questnotesWebSite.Utility
{
    using QuestNotesCommon.Attribute;
    #region public enum
    public enum DefaultItemEnum
    {
        [LabeledEnum("全て")]
        All
    }
    public enum UploadType
    {
        Character, CharacterThumb, Item, ItemThumb, Skill, SkillThumb, Scenario, ScenarioThumb,
        Resource
    }
    #endregion public enum
}
