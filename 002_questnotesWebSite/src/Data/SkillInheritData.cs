namespace questnotesWebSite.Data
{
    /// <summary>
    /// Links a skill to the level at which it is learned.
    /// </summary>
    public class SkillInheritData
    {
        /// <summary>
        /// スキルのID
        /// </summary>
        public string SkillId { get; set; }
        /// <summary>
        /// 習得レベル
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 反転か
        /// </summary>
        public bool IsReversed { get; set; }
    }
}
