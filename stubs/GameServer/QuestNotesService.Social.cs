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

        /// <summary>Hands the message on (SendMessage's last step), as from the caller's character, to those its broadcast type names.</summary>
        void HandOn(IdentifyToken token, MessageBase message)
        {
            var from = store.FindCharacter(token.CharacterId);
            var callback = message as CallbackMessageBase;
            if (callback != null)
            {
                callback.FromCharacterId = callback.FromCharacterId ?? from.Id;
                callback.BoardId = callback.BoardId ?? (from.Board == null ? null : from.Board.Id);
            }
            var broadcast = message as BroadcastMessageBase;
            // The chat window's talk to the board is the character's voice there; a room's talk stays Room.
            if (message is ChatMessage chat && chat.BroadcastType == BroadcastType.Board && chat.ChatMessageType == ChatMessageType.Room) chat.ChatMessageType = ChatMessageType.Voice;
            IEnumerable<string> to;
            switch (broadcast == null ? BroadcastType.Board : broadcast.BroadcastType)
            {
                // A personal message with no target concerns the sender's own character.
                case BroadcastType.Personal: to = new[] { string.IsNullOrEmpty(broadcast.Target) ? from.Id : broadcast.Target }; break;
                case BroadcastType.Party: to = PartyMembers(from.Id); break;
                case BroadcastType.Room: to = RoomMembers(from.Id); break;
                case BroadcastType.Atmosphere: to = store.Users.Where(u => u.Token != null).Select(u => u.Token.CharacterId); break;
                default: to = BoardMembers(from); break;
            }
            Tell(to, cb => cb.ReceiveCallbackMessage(Wire.Copy(message)));
        }

        /// <summary>The dice the client rolled, told to the characters on the caller's board.</summary>
        public void SayDice(IdentifyToken token, string content, ObservableCollection<int> value)
        {
            Authorize(token);
            var from = store.FindCharacter(token.CharacterId);
            Tell(BoardMembers(from), cb => cb.ReceiveMessageDice(from.Id, content, Wire.Copy(value)));
        }

        // Parties: a party keeps its members as Character entries (ids).

        Party PartyOf(string characterId)
        {
            return store.Parties.FirstOrDefault(p => p.Character.Any(c => c.Id == characterId));
        }

        IEnumerable<string> PartyMembers(string characterId)
        {
            var party = PartyOf(characterId);
            return party == null ? new string[0] : party.Character.Select(c => c.Id);
        }

        /// <summary>The party as sent: its members loaded.</summary>
        Party PartyView(Party party)
        {
            var view = Wire.Copy(party);
            view.Character = new ObservableCollection<Character>(party.Character.Select(c => store.Loaded(store.FindCharacter(c.Id))));
            return view;
        }

        /// <summary>A new party with the caller in it (the name is the client's own label).</summary>
        public Party CharacterCreateParty(IdentifyToken token, string name)
        {
            Authorize(token);
            LeaveParty(token.CharacterId);
            var party = new Party { Id = store.NewId("party"), OwnerId = token.CharacterId, OperatorId = token.CharacterId, Character = new ObservableCollection<Character> { new Character { Id = token.CharacterId } } };
            store.Parties.Add(party);
            return PartyView(party);
        }

        public Party GetParty(string id)
        {
            var party = store.Parties.FirstOrDefault(p => p.Id == id);
            return party == null ? null : PartyView(party);
        }

        public void CharacterLeaveParty(IdentifyToken token)
        {
            Authorize(token);
            LeaveParty(token.CharacterId);
        }

        /// <summary>Takes the character out of its party; the others are told (the first of them owns it when its owner left), and an empty party is gone.</summary>
        void LeaveParty(string characterId)
        {
            var party = PartyOf(characterId);
            if (party == null) return;
            party.Character.Remove(party.Character.First(c => c.Id == characterId));
            if (party.Character.Count == 0) { store.Parties.Remove(party); return; }
            if (party.OwnerId == characterId) party.OwnerId = party.Character[0].Id;
            if (party.OperatorId == characterId) party.OperatorId = party.Character[0].Id;
            Tell(party.Character.Select(c => c.Id), cb => cb.LeaveParty(characterId, party.OperatorId, party.OwnerId));
        }

        /// <summary>Tells the character's party that it logged out; a member still logged in runs the party's events when it did.</summary>
        void TellPartyLoggedOut(string characterId)
        {
            var party = PartyOf(characterId);
            if (party == null) return;
            var online = party.Character.Where(c => c.Id != characterId && store.FindCharacter(c.Id)?.IsLogin == true).ToList();
            if (party.OperatorId == characterId && online.Count > 0) party.OperatorId = online[0].Id;
            Tell(party.Character.Select(c => c.Id), cb => cb.LogoutPartyCharacter(characterId, party.OperatorId));
        }

        /// <summary>Takes the character out of the caller's party or room, or off the caller's board; the character is told.</summary>
        public void CharacterKick(IdentifyToken token, string targetCharacterId, KickType kickType)
        {
            Authorize(token);
            if (kickType == KickType.Party)
            {
                if (!PartyMembers(token.CharacterId).Contains(targetCharacterId)) throw new CommunicationException("The character is not in the caller's party.");
                LeaveParty(targetCharacterId);
            }
            else if (kickType == KickType.Room)
            {
                if (!RoomMembers(token.CharacterId).Contains(targetCharacterId)) throw new CommunicationException("The character is not in the caller's room.");
                LeaveRoom(targetCharacterId);
            }
            else
            {
                var target = store.FindCharacter(targetCharacterId);
                if (target == null || !BoardMembers(store.FindCharacter(token.CharacterId)).Contains(targetCharacterId)) throw new CommunicationException("The character is not on the caller's board.");
                LeaveBoard(target);
            }
            Tell(targetCharacterId, cb => cb.Kicked(kickType));
        }

        // Invitations: the invited player is told; accepting joins the party, makes friends or
        // starts and closes a trade.

        public void CharacterInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType)
        {
            Authorize(token);
            if (store.FindCharacter(targetCharacterId) == null) throw new CommunicationException("There is no character " + targetCharacterId + ".");
            store.Invitations.RemoveAll(i => i.From == token.CharacterId && i.To == targetCharacterId && i.Type == inviteType);
            store.Invitations.Add(new Store.Invitation { From = token.CharacterId, To = targetCharacterId, Type = inviteType });
            Tell(targetCharacterId, cb => cb.Invite(token.CharacterId, inviteType, null));
        }

        public void CharacterCancelInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType)
        {
            Authorize(token);
            store.Invitations.RemoveAll(i => (i.From == token.CharacterId && i.To == targetCharacterId || i.From == targetCharacterId && i.To == token.CharacterId) && (i.Type == inviteType || inviteType == InviteType.Trade && i.Type == InviteType.TradeStart));
            store.Trades.RemoveAll(t => t.Has(token.CharacterId, targetCharacterId));
            Tell(targetCharacterId, cb => cb.Cancel(token.CharacterId, inviteType, null));
        }

        /// <summary>Accepts the other character's invitation (for a trade: opens it, then closes it once both sides accepted).</summary>
        public void CharacterAcceptInvite(IdentifyToken token, string targetCharacterId, InviteType inviteType)
        {
            Authorize(token);
            if (inviteType == InviteType.Scenario) { AcceptQuestCall(token, targetCharacterId); return; }
            var me = token.CharacterId;
            if (inviteType == InviteType.Trade)
            {
                var trade = store.Trades.FirstOrDefault(t => t.Has(me, targetCharacterId));
                if (trade == null) throw new CommunicationException("There is no trade with " + targetCharacterId + ".");
                trade.Accepted.Add(me);
                if (trade.Accepted.Count < 2) return;
                store.Trades.Remove(trade);
                Exchange(trade, trade.A, trade.B);
                Exchange(trade, trade.B, trade.A);
                Tell(me, cb => cb.AcceptInvite(targetCharacterId, null, inviteType));
                Tell(targetCharacterId, cb => cb.AcceptInvite(me, null, inviteType));
                return;
            }
            var asked = inviteType == InviteType.TradeStart ? InviteType.Trade : inviteType;
            var invitation = store.Invitations.FirstOrDefault(i => i.From == targetCharacterId && i.To == me && i.Type == asked);
            if (invitation == null) throw new CommunicationException("There is no invitation from " + targetCharacterId + ".");
            store.Invitations.Remove(invitation);
            string id = null;
            if (inviteType == InviteType.Party)
            {
                var party = PartyOf(targetCharacterId);
                if (party == null)
                {
                    // The inviter's party is made, with the inviter as its owner, when it has none.
                    party = new Party { Id = store.NewId("party"), OwnerId = targetCharacterId, OperatorId = targetCharacterId, Character = new ObservableCollection<Character> { new Character { Id = targetCharacterId } } };
                    store.Parties.Add(party);
                }
                LeaveParty(me);
                Tell(party.Character.Select(c => c.Id), cb => cb.AcceptInvite(me, party.Id, inviteType));
                party.Character.Add(new Character { Id = me });
                id = party.Id;
            }
            else if (inviteType == InviteType.Friend)
            {
                AddFriend(me, targetCharacterId);
                AddFriend(targetCharacterId, me);
                Tell(targetCharacterId, cb => cb.AcceptInvite(me, null, inviteType));
            }
            else if (inviteType == InviteType.TradeStart)
            {
                store.Trades.RemoveAll(t => t.Has(me, targetCharacterId));
                store.Trades.Add(new Store.Trade { A = targetCharacterId, B = me });
                Tell(targetCharacterId, cb => cb.AcceptInvite(me, null, inviteType));
                return;
            }
            Tell(me, cb => cb.AcceptInvite(targetCharacterId, id, inviteType));
        }

        /// <summary>What the caller offers in the trade: its items and money, shown to the other side.</summary>
        public void CharacterTradeOrder(IdentifyToken token, string targetCharacterId, ObservableCollection<string> characterItemIds, int money)
        {
            Authorize(token);
            var trade = store.Trades.FirstOrDefault(t => t.Has(token.CharacterId, targetCharacterId));
            if (trade == null) throw new CommunicationException("There is no trade with " + targetCharacterId + ".");
            var items = store.FindCharacter(token.CharacterId).CharacterBase.CharacterItem.Where(i => characterItemIds.Contains(i.Id)).ToList();
            trade.Items[token.CharacterId] = items;
            trade.Money[token.CharacterId] = money;
            var offered = Wire.Copy(new ObservableCollection<CharacterItem>(items));
            Tell(targetCharacterId, cb => cb.TradeOrder(token.CharacterId, offered, money));
        }

        /// <summary>Moves what one side offered to the other; the giver is told what it gave, the taker what it got.</summary>
        void Exchange(Store.Trade trade, string from, string to)
        {
            var giver = store.FindCharacter(from);
            var taker = store.FindCharacter(to);
            List<CharacterItem> items;
            if (trade.Items.TryGetValue(from, out items))
                foreach (var item in items)
                {
                    giver.CharacterBase.CharacterItem.Remove(item);
                    taker.CharacterBase.CharacterItem.Add(item);
                    var gave = new ItemMessage { ItemMessageType = ItemMessageType.Delete, CharacterItemId = item.Id, TargetCharacterId = from, FromCharacterId = from };
                    var got = new ItemMessage { ItemMessageType = ItemMessageType.Get, CharacterItemId = item.Id, TargetCharacterId = to, FromCharacterId = from };
                    Tell(from, cb => cb.ReceiveCallbackMessage(gave));
                    Tell(to, cb => cb.ReceiveCallbackMessage(got));
                }
            int money;
            if (trade.Money.TryGetValue(from, out money))
            {
                giver.PlayerCharacter.Money -= money;
                taker.PlayerCharacter.Money += money;
                if (money != 0)
                {
                    Tell(from, cb => cb.CharacterGotMoney(-money));
                    Tell(to, cb => cb.CharacterGotMoney(money));
                }
            }
        }

        // Friends and blocks: a player's friends are kept on its PlayerCharacter, a user's blocks on its User.

        void AddFriend(string characterId, string friendId)
        {
            var player = store.FindCharacter(characterId).PlayerCharacter;
            if (player.CharacterFriend.Any(f => f.Character == friendId)) return;
            player.CharacterFriend.Add(new CharacterFriend { Id = store.NewId("friend"), Character = friendId });
        }

        /// <summary>The characters who have the character as a friend.</summary>
        IEnumerable<string> FriendsOf(string characterId)
        {
            return store.Characters.Where(c => c.PlayerCharacter?.CharacterFriend != null && c.PlayerCharacter.CharacterFriend.Any(f => f.Character == characterId)).Select(c => c.Id);
        }

        /// <summary>Ends the friendship on both sides.</summary>
        public void DeleteFriend(IdentifyToken token, string target)
        {
            Authorize(token);
            foreach (var pair in new[] { new[] { token.CharacterId, target }, new[] { target, token.CharacterId } })
            {
                var character = store.FindCharacter(pair[0]);
                if (character == null) continue;
                var friend = character.PlayerCharacter.CharacterFriend.FirstOrDefault(f => f.Character == pair[1]);
                if (friend != null) character.PlayerCharacter.CharacterFriend.Remove(friend);
            }
        }

        /// <summary>Adds a block (a character id or a word) to the caller's user.</summary>
        public Block AddBlockData(IdentifyToken token, string target, bool isBlockUserUsingTargetCharacter)
        {
            var user = Authorize(token);
            var block = new Block { Id = store.NewId("block"), Target = target, IsCharacter = isBlockUserUsingTargetCharacter };
            user.User.Block.Add(block);
            return block;
        }

        public void RemoveBlockData(IdentifyToken token, string blockId)
        {
            var user = Authorize(token);
            var block = user.User.Block.FirstOrDefault(b => b.Id == blockId);
            if (block == null) throw new CommunicationException("There is no block " + blockId + ".");
            user.User.Block.Remove(block);
        }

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

        /// <summary>Takes the character out of its room; the others are told (the first of them owns it when its owner left), and an empty room is gone from its board.</summary>
        void LeaveRoom(string characterId)
        {
            var room = RoomOf(characterId);
            if (room == null) return;
            room.PlayerCharacter.Remove(room.PlayerCharacter.First(p => p.Id == characterId));
            var oldOwnerId = room.OwnerId;
            if (room.PlayerCharacter.Count > 0 && oldOwnerId == characterId) room.OwnerId = room.PlayerCharacter[0].Id;
            Tell(room.PlayerCharacter.Select(p => p.Id), cb => cb.LeaveRoom(characterId, room.OwnerId));
            var board = store.Boards.FirstOrDefault(b => b.Room.Any(r => r.Id == room.Id));
            if (room.PlayerCharacter.Count > 0)
            {
                // The owner left: the room is handed on, and the board's other players move its label.
                if (board != null && room.OwnerId != oldOwnerId)
                {
                    var view = RoomView(room);
                    Tell(board.Character.Select(c => c.Id).Where(id => id != characterId), cb => cb.ChangeRoomStatus(view, oldOwnerId));
                }
                return;
            }
            store.Rooms.Remove(room);
            if (board == null) return;
            board.Room.Remove(board.Room.First(r => r.Id == room.Id));
            Tell(board.Character.Select(c => c.Id), cb => cb.DestroyRoom(room.Id));
        }
    }

    public partial class Store
    {
        /// <summary>An invitation not yet answered.</summary>
        public class Invitation { public string From; public string To; public InviteType Type; }

        public readonly List<Invitation> Invitations = new List<Invitation>();

        /// <summary>An open trade between two characters: what each offers and who accepted.</summary>
        public class Trade
        {
            public string A, B;
            public readonly Dictionary<string, List<CharacterItem>> Items = new Dictionary<string, List<CharacterItem>>();
            public readonly Dictionary<string, int> Money = new Dictionary<string, int>();
            public readonly HashSet<string> Accepted = new HashSet<string>();
            public bool Has(string one, string other) { return A == one && B == other || A == other && B == one; }
        }

        public readonly List<Trade> Trades = new List<Trade>();

        /// <summary>Each room's password (empty for an open room).</summary>
        public readonly Dictionary<string, string> RoomPasswords = new Dictionary<string, string>();
    }
}
