/*
 * Groups a scenario's expected play time into buckets. Each bucket has an explicit integer and a
 * display label through LabeledEnum, and None (0) is shown as a dash.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Model
{
    /// <summary>
    /// シナリオ所用時間の区分
    /// </summary>
    public enum TimeRequiredType
    {
        #region Fields (6)

        [LabeledEnum("-")]
        None=0, 

        [LabeledEnum("10分以下")]
        VeryShort=1,

        [LabeledEnum("15分")]
        Short=2,

        [LabeledEnum("30分")]
        Medium=3,

        [LabeledEnum("1時間")]
        Long=4,

        [LabeledEnum("2時間以上")]
        VeryLong=5
        
        #endregion Fields
    }
}
