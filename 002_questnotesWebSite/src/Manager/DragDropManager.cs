/*
 * Process-wide drag state kept in static fields: the item being dragged and the group it belongs
 * to. Drop targets call GetIsAllowDrop with their accepted groups to decide whether the current
 * item may land on them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Manager
{
    /// <summary>
    /// ドラッグアンドドロップを管理するクラスです。
    /// </summary>
    public static class DragDropManager
    {
        private static object _currentItem;

        /// <summary>
        /// 現在ドラッグ中のデータを取得、設定します。
        /// </summary>
        public static object CurrentItem
        {
            get { return _currentItem; }
            set { _currentItem = value; }
        }

        /// <summary>
        /// 許可するドロップのグループ名です。
        /// </summary>
        private static string _currentGroupName;

        /// <summary>
        /// 許可するドロップのグループ名を取得、設定します。
        /// </summary>
        public static string CurrentGroupName
        {
            get { return _currentGroupName; }
            set { _currentGroupName = value; }
        }

        public static bool GetIsAllowDrop(string groupName)
        {
            // groupName is a '|'-separated list matched exactly: "Skill|Item" accepts the current
            // group Item but not Items, and a null current group never matches.
            if (!groupName.Split('|').Contains(CurrentGroupName)) return false;
            return true;
        }
    }
}
