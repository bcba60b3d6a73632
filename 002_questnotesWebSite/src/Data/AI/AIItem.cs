/*
 * Holds one step of an AI: the triggers that decide when it applies, the targets it aims at, and
 * an action or a reaction to run. It also carries flags for stopping and for including objects or
 * knocked-out characters. TargetPoint and TargetCharacters hold resolved targets and are marked
 * XmlIgnore, so XmlSerializer skips them while the lists, flags and behaviour are serialized.
 * ToString condenses the step into a one-line summary.
 */
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Syndication;
using System.Windows;
using System.Xml.Serialization;
using questnotesWebSite.Data.Target;
using questnotesWebSite.Data.Trigger;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Interface;
using questnotesWebSite.Enums;
using System.Collections.Generic;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Data.AI
{
    /// <summary>
    /// AIを構成する処理データのアイテムです。
    /// </summary>
    /// <remarks>
    /// 実行する処理と、実行するターゲットや条件を含める事が出来ます。
    /// 
    /// </remarks>
    public class AIItem : ITargetResult, ISerializedCloneable
    {
        #region プロパティ
        #region ターゲットとなる地点
        /// <summary>
        /// ターゲットとなる地点を取得または設定します。
        /// </summary>
        [XmlIgnore]
        public Point? TargetPoint { get; set; }
        #endregion

        #region ターゲットとなるキャラクター
        /// <summary>
        /// ターゲットとなるキャラクターを取得または設定します。
        /// </summary>
        [XmlIgnore]
        public List<Character> TargetCharacters { get; set; }
        #endregion

        #region Targets
        /// <summary>
        /// ターゲットの設定(1つの時はbaseが優先される)
        /// </summary>
        public List<TargetBase> Targets { get; set; }
        #endregion

        #region Triggers
        /// <summary>
        /// トリガーの設定(1つの時はbaseが優先される)
        /// </summary>
        public List<TriggerBase> Triggers { get; set; }
        #endregion

        #region IsStopAction
        /// <summary>
        /// アクションを中断状態にするか
        /// </summary>
        public bool IsStopAction { get; set; }
        #endregion

        #region Action
        /// <summary>
        /// 処理を取得または設定します。
        /// </summary>
        public AIActionBase Action { get; set; }
        #endregion

        #region Reaction
        /// <summary>
        /// 反応を取得または設定します。
        /// </summary>
        public AIReactionBase Reaction { get; set; }
        #endregion

        /// <summary>
        /// オブジェクトが対象内にあれば追加するか
        /// </summary>
        public bool AllowsObject { get; set; }

        /// <summary>
        /// 戦闘不能だったら追加するか
        /// </summary>
        public bool AllowsKnockOut { get; set; }

        #endregion

        #region AIItem - コンストラクタ
        /// <summary>
        /// <see cref="AIItem"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public AIItem()
        {
            // Both lists start empty rather than null because ToString reads FirstOrDefault and
            // Count on them.
            this.Targets = new List<TargetBase>();
            this.Triggers = new List<TriggerBase>();
        }
        #endregion

        #region メソッド
        #region ToString - 文字列を取得します
        /// <summary>
        /// 文字列を取得します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // An empty list gives null here, which leaves the text as なし.
            TriggerBase trigger = Triggers.FirstOrDefault();
            string triggerText = "なし";
            if (trigger != null)
            {
                triggerText = trigger.ToString();
            }
            // Only the first trigger is spelled out. With two or more, " &..." marks the rest, so
            // three triggers show as "<first> &...".
            if (2 <= this.Triggers.Count)
            {
                triggerText += " &...";
            }
            
            // Targets follow the same pattern: the first entry or なし, with " &..." appended when
            // there are more.
            TargetBase target = this.Targets.FirstOrDefault();
            string targetText = "なし";
            if (target != null)
            {
                targetText = target.ToString();
            }
            if (2 <= this.Targets.Count)
            {
                targetText += " &...";
            }

            string action = "";

            // Action is shown when it is set; otherwise Reaction supplies the bracketed text.
            if (this.Action != null)
            {
                action = Action.ToString();
            }
            else
            {
                action = Reaction.ToString();
            }

            // With no triggers, one target and an action, the result reads トリガー：なし  ターゲット：<target>
            // [<action>].
            return string.Format("トリガー：{0}  ターゲット：{1} [{2}]", triggerText, targetText, action);
        }
        #endregion
        #endregion
    }
}
