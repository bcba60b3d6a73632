using System;
using QuestNotesCommon.Attribute;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 権利
    /// </summary>
    [Flags]
    public enum LicenseType
    {
        /// <summary>
        /// PD
        /// </summary>
        PublicDomain = 0,

        /// <summary>
        /// 表記
        /// </summary>
        By = 1,

        /// <summary>
        /// 共有
        /// </summary>
        Share = 2,

        /// <summary>
        /// 商用禁止
        /// </summary>
        NoCharge = 3,

        /// <summary>
        /// 改変禁止
        /// </summary>
        Inheritance = 4
    }
}
