/*
 * Extends TaskCompletionSource<bool> with a character ID and an event ID. EventManager uses these
 * to find a pending wait by character and to restart its stored event, and the bool result is set
 * through the inherited completion methods.
 */
using System.Threading.Tasks;

namespace questnotesWebSite.Manager
{
    public class EventTaskCompletionSource : TaskCompletionSource<bool>
    {
        //--------------------------------------------------------------------------------
        // フィールド
        //--------------------------------------------------------------------------------
        //==========
        // プライベートフィールド
        //==========
        private string characterId;
        private string eventId;

        //--------------------------------------------------------------------------------
        // プロパティ
        //--------------------------------------------------------------------------------
        //==========
        // パブリックプロパティ
        //==========

        //==========
        // キャラクターID
        //==========
        public string CharacterId
        {
            // EventManager matches entries by comparing this with ==, an ordinal comparison in
            // which a null ID matches only null.
            get { return this.characterId; }
            set { this.characterId = value; }
        }

        //==========
        // イベントID
        //==========
        public string EventId
        {
            get { return this.eventId; }
            set { this.eventId = value; }
        }
    }
}
