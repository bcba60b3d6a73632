/*
 * Adds two members to the service Condition: a typed ConditionPeriod view kept in step with the
 * serialized Period string, and an IsVisible flag. Both are excluded from XML and data contract
 * serialization, so only Period travels.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using QuestNotesCommon.Utility;

namespace questnotesWebSite.ServiceReference1 {
    public partial class Condition : QuestNotesCommon.Interface.ISerializedCloneable {

        private Data.ConditionPeriod conditionPeriod;

        /// <summary>
        /// 状態の期間（Period に直列化して保持）
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public Data.ConditionPeriod ConditionPeriod {
            get {
                if (this.conditionPeriod == null) {
                    // Parsed on first read and cached. An empty Period yields a default
                    // ConditionPeriod.
                    this.conditionPeriod = string.IsNullOrEmpty(this.Period) ? new Data.ConditionPeriod() : SerializeUtility.Deserialize<Data.ConditionPeriod>(this.Period);
                }
                return this.conditionPeriod;
            }
            set {
                this.conditionPeriod = value;
                // Assigning null also clears Period, so the next read after a reset yields a
                // default period.
                this.Period = value == null ? null : SerializeUtility.Serialize(value);
            }
        }

        /// <summary>
        /// アイコンを持つ状態だけがボードとチャットに表示される
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public bool IsVisible {
            get { return !string.IsNullOrEmpty(this.Thumbnail); }
        }
    }
}
