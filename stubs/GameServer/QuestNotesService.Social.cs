// Part of the game server's stand-in: chat messages and dice, parties, invitations (party, friend,
// trade), kicks, friends, blocks and rooms. Each player concerned is told through its own client's
// callback; a player without a client here is not told.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using QuestNotesCommon.Message;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Tells the player of the character, when it is signed in with it from a client.</summary>
        void Tell(string characterId, Action<IQuestNotesServiceCallback> push)
        {
            var user = characterId == null ? null : store.Users.FirstOrDefault(u => u.Token != null && u.Token.CharacterId == characterId);
            var target = user == null ? null : user.Callback;
            if (target != null) System.Windows.Deployment.Current.Dispatcher.BeginInvoke(() => push(target));
        }

        void Tell(IEnumerable<string> characterIds, Action<IQuestNotesServiceCallback> push)
        {
            foreach (var id in characterIds.Distinct().ToList()) Tell(id, push);
        }

        /// <summary>The characters on the board the character stands on.</summary>
        IEnumerable<string> BoardMembers(Character character)
        {
            var board = character.Board == null ? null : store.Boards.FirstOrDefault(b => b.Id == character.Board.Id);
            return board == null ? new string[0] : board.Character.Select(c => c.Id);
        }

        /// <summary>Hands the message on, as from the caller's character, to those its broadcast type names.</summary>
        public void SendMessage(IdentifyToken token, MessageBase message)
        {
            Authorize(token);
            var from = store.FindCharacter(token.CharacterId);
            var callback = message as CallbackMessageBase;
            if (callback != null)
            {
                callback.FromCharacterId = from.Id;
                callback.BoardId = from.Board == null ? null : from.Board.Id;
            }
            var broadcast = message as BroadcastMessageBase;
            IEnumerable<string> to;
            switch (broadcast == null ? BroadcastType.Board : broadcast.BroadcastType)
            {
                case BroadcastType.Personal: to = new[] { broadcast.Target }; break;
                case BroadcastType.Party: to = PartyMembers(from.Id); break;
                case BroadcastType.Room: to = RoomMembers(from.Id); break;
                case BroadcastType.Atmosphere: to = store.Users.Where(u => u.Token != null).Select(u => u.Token.CharacterId); break;
                default: to = BoardMembers(from); break;
            }
            Tell(to, cb => cb.ReceiveCallbackMessage(Wire.Copy(message)));
        }

        IEnumerable<string> PartyMembers(string characterId) { return new string[0]; }

        // Rooms: a room keeps its members as PlayerCharacter entries (ids); the password is kept beside it.

        Room RoomOf(string characterId)
        {
            return store.Rooms.FirstOrDefault(r => r.PlayerCharacter.Any(p => p.Id == characterId));
        }

        IEnumerable<string> RoomMembers(string characterId)
        {
            var room = RoomOf(characterId);
            return room == null ? new string[0] : room.PlayerCharacter.Select(p => p.Id);
        }

        /// <summary>The room as sent: each member's player part with its character.</summary>
        Room RoomView(Room room)
        {
            var view = Wire.Copy(room);
            view.PlayerCharacter = new ObservableCollection<PlayerCharacter>(room.PlayerCharacter.Select(p => store.PlayerCharactersOf(p.Id.Split('@')[0]).First(q => q.Id == p.Id)));
            return view;
        }

        /// <summary>A new room on the caller's board with the caller in it; the board's players are told.</summary>
        public Room CreateRoom(IdentifyToken token, string name, string password, int maxCount)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            LeaveRoom(character.Id);
            var room = new Room { Id = store.NewId("room"), Name = name, OwnerId = character.Id, HasPassword = !string.IsNullOrEmpty(password), MaxCount = maxCount, PlayerCharacter = new ObservableCollection<PlayerCharacter> { new PlayerCharacter { Id = character.Id } } };
            store.Rooms.Add(room);
            store.RoomPasswords[room.Id] = password;
            var board = store.Boards.FirstOrDefault(b => b.Character.Contains(character));
            if (board != null) board.Room.Add(room);
            var view = RoomView(room);
            Tell(BoardMembers(character), cb => cb.CreatedRoom(view));
            return view;
        }

        /// <summary>Puts the caller in the room when the password is the room's.</summary>
        public Room CharacterJoinRoom(IdentifyToken token, string roomId, string password)
        {
            Authorize(token);
            var room = store.Rooms.FirstOrDefault(r => r.Id == roomId);
            if (room == null) throw new CommunicationException("There is no room " + roomId + ".");
            if (room.HasPassword && store.RoomPasswords[roomId] != password) throw new CommunicationException("The password of the room is wrong.");
            LeaveRoom(token.CharacterId);
            Tell(RoomMembers(room.OwnerId), cb => cb.JoinRoom(token.CharacterId));
            room.PlayerCharacter.Add(new PlayerCharacter { Id = token.CharacterId });
            return RoomView(room);
        }

        public void CharacterLeaveRoom(IdentifyToken token)
        {
            Authorize(token);
            LeaveRoom(token.CharacterId);
        }

        /// <summary>Renames the caller's room or sets its password, size or owner; the board's players are told.</summary>
        public void CharacterChangeRoomStatus(IdentifyToken token, string newOwnerId, string name, string password, int maxCount)
        {
            Authorize(token);
            var room = RoomOf(token.CharacterId);
            if (room == null) throw new CommunicationException("The character is in no room.");
            var oldOwnerId = room.OwnerId;
            if (!string.IsNullOrEmpty(newOwnerId)) room.OwnerId = newOwnerId;
            room.Name = name;
            room.HasPassword = !string.IsNullOrEmpty(password);
            room.MaxCount = maxCount;
            store.RoomPasswords[room.Id] = password;
            var view = RoomView(room);
            Tell(BoardMembers(store.FindCharacter(token.CharacterId)), cb => cb.ChangeRoomStatus(view, oldOwnerId));
        }

        /// <summary>The ids of the room's members.</summary>
        public ObservableCollection<string> GetRoomCharacter(string roomId)
        {
            var room = store.Rooms.FirstOrDefault(r => r.Id == roomId);
            return new ObservableCollection<string>(room == null ? new string[0] : room.PlayerCharacter.Select(p => p.Id));
        }

        /// <summary>Takes the character out of its room; the others are told, and an empty room is gone from its board.</summary>
        void LeaveRoom(string characterId)
        {
            var room = RoomOf(characterId);
            if (room == null) return;
            room.PlayerCharacter.Remove(room.PlayerCharacter.First(p => p.Id == characterId));
            Tell(room.PlayerCharacter.Select(p => p.Id), cb => cb.LeaveRoom(characterId, room.OwnerId));
            if (room.PlayerCharacter.Count > 0) return;
            store.Rooms.Remove(room);
            var board = store.Boards.FirstOrDefault(b => b.Room.Any(r => r.Id == room.Id));
            if (board == null) return;
            board.Room.Remove(board.Room.First(r => r.Id == room.Id));
            Tell(board.Character.Select(c => c.Id), cb => cb.DestroyRoom(room.Id));
        }
    }

    public partial class Store
    {
        /// <summary>Each room's password (empty for an open room).</summary>
        public readonly Dictionary<string, string> RoomPasswords = new Dictionary<string, string>();
    }
}
