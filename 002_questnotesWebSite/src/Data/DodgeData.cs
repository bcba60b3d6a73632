using System.Windows;
using QuestNotesCommon.Action;
using QuestNotesCommon.Interface;
using QuestNotesCommon.Model;
using questnotesWebSite.Command;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 回避計算の試行結果を格納するクラスです。
    /// </summary>
    public class DodgeData
    {
        /// <summary>
        /// 判定結果
        /// </summary>
        public HitResult HitResult { get; set; }

        /// <summary>
        /// 命中値。
        /// </summary>
        public int Value { get; set; }
    }
}
