/*
 * Defines a speech-bubble object placed on the board. It is a BoardObject whose ObjectType is set
 * to TipObject and whose Id is a fresh GUID string, in both constructors. The copying constructor
 * takes the event ids and color from an existing board object but not its Id, so the copy is a
 * distinct object.
 */
using System;
using questnotesWebSite.ServiceReference1;
using System.Windows;
using System.Xml.Serialization;
using QuestNotesCommon.Interface;

namespace questnotesWebSite.Data
{
    /// <summary>
    /// 吹き出しオブジェクトのデータを格納するクラスです。
    /// </summary>
    public class TipObject : BoardObject, ISerializedCloneable
    {
        /// <summary>
        /// オブジェクトの座標を取得または設定します。
        /// </summary>
        [XmlIgnore()]
        public Point Location { get; set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TipObject()
        {
            this.Location = new Point();
            this.ObjectType = Data.ObjectType.TipObject;
            this.Id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 盤面オブジェクトからオブジェクトのデータを設定するコンストラクタです。
        /// </summary>
        public TipObject(BoardObject boardObject)
        {
            // Location is not copied here and stays at the default (0, 0).
            this.ObjectType = Data.ObjectType.TipObject;
            this.Id = Guid.NewGuid().ToString();
            this.EventId = boardObject.EventId;
            this.EnterEventId = boardObject.EnterEventId;
            this.RoundEventId = boardObject.RoundEventId;
            this.Color = boardObject.Color;
        }
    }
}
