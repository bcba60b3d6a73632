/*
 * Base for messages aimed at one target, adding to MessageBase the target's ID and its
 * TargetInvokerType as plain auto-properties.
 */
namespace QuestNotesCommon.Message
{
    public class TargetMessageBase:MessageBase
    {
        /// <summary>
        /// 対象ID
        /// </summary>
        public string TargetId
        {
            get;
            set;
        }
        
        /// <summary>
        /// 対象の種類
        /// </summary>
        public TargetInvokerType TargetType
        {
            get;
            set;
        }
    }
}
