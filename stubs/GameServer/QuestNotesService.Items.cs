// Part of the game server's stand-in: the characters' items and skills (registered, given, used,
// equipped, dropped, dealt at shops, levelled up), each call the plain store step its name says.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using QuestNotesCommon.Message;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>The store's side of an item or equip message that a player passes on.</summary>
        void KeepItemMessage(IdentifyToken token, MessageBase message)
        {
        }
    }
}
