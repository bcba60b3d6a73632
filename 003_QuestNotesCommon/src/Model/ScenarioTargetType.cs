/*
 * Classifies the player level a scenario is aimed at. Each value carries a display label through
 * LabeledEnum, and None is shown as a dash.
 */
using QuestNotesCommon.Attribute;

namespace QuestNotesCommon.Model
{
    public enum ScenarioTargetType
    {
        #region Fields (7)

        [LabeledEnum("-")]
        None = 0, 

        [LabeledEnum("初心者")]
        Novice = 1,

        [LabeledEnum("～5")]
        Level5 = 2,

        /// <summary>
        /// The number in each Level name is the upper bound of its labeled range. For example,
        /// Level10 covers 6 to 10.
        /// </summary>
        [LabeledEnum("6～10")]
        Level10 = 3,

        [LabeledEnum("11～20")]
        Level20 = 4,

        [LabeledEnum("21～30")]
        Level30 = 5,

        [LabeledEnum("31以上")]
        Pro = 6, 

        #endregion Fields
    }
}
