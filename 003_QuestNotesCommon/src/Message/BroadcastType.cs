/*
 * Lists the scopes a message can be delivered to, from one person up to a whole board. Every
 * member has an explicit integer, so reordering members does not change their numbers.
 */
namespace QuestNotesCommon.Message
{
    /// <summary>
    /// 配信方法
    /// </summary>
    public enum BroadcastType
    {
        Personal = 0,
        Party = 1,
        Room = 2,
        Board = 3,
        BoardIfActivatable = 4,
        BoardOperator = 5,
        Atmosphere = 6,
    }
}
