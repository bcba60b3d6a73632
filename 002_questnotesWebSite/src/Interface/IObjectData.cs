using QuestNotesCommon.Interface;
using questnotesWebSite.Data;

namespace questnotesWebSite.Interface
{
    /// <summary>
    /// オブジェクトを構築するのに必要なデータを渡すインターフェイス。
    /// </summary>
    public interface IObjectData
    {
        /// <summary>
        /// IDを取得します。
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// 状態異常のIDを取得します。
        /// </summary>
        string StatusChangeEventId { get; set; }

        /// <summary>
        /// 設置のIDを取得します。
        /// </summary>
        string EventId { get; set; }

        /// <summary>
        /// Event ID for entering, one of several event IDs an object can hold alongside the
        /// placement, round and status-change events.
        /// </summary>
        string EnterEventId { get; set; }

        /// <summary>
        /// 独自タイミングのIDを取得します。
        /// </summary>
        string RoundEventId { get; set; }

        /// <summary>
        /// 詳細データのIDを取得します。
        /// </summary>
        string DetailDataId { get; set; }

        /// <summary>
        /// 詳細データを取得します。
        /// </summary>
        IDetailData DetailData { get; set; }

        /// <summary>
        /// オブジェクト種別を取得します。
        /// </summary>
        ObjectType ObjectType { get; set; }

    }
}
