/*
 * Maps a skill's timing to the timing used when editing its effects.
 */
using questnotesWebSite.Enums;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Controls.Master
{
    /// <summary>
    /// スキルのタイミングを、効果の編集に使うタイミングに変換します。
    /// </summary>
    public static class EditableTimingTypeConverter
    {
        public static EditableTimingType GetEditableTimingType(SkillTimingType timingType)
        {
            switch (timingType)
            {
                case SkillTimingType.Reaction:
                    return EditableTimingType.Reaction;
                case SkillTimingType.Passive:
                    return EditableTimingType.Passive;
                // Every timing other than Reaction and Passive becomes Action.
                default:
                    return EditableTimingType.Action;
            }
        }
    }
}
