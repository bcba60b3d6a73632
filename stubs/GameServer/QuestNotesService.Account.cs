// Part of the game server's stand-in: users (register, validate, get, log in and out).
using System;
using System.Collections.ObjectModel;
using System.Linq;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        public void RegisterUser(string id, string password, string mailAddress)
        {
            if (store.FindUser(id) != null) throw new System.ServiceModel.CommunicationException("The user id " + id + " is taken.");
            store.Users.Add(new Store.UserRecord
            {
                User = new User { Id = id, Name = id, UserType = UserType.Free, PlayerCharacter = new ObservableCollection<PlayerCharacter>(), Block = new ObservableCollection<Block>(), Favorite = new ObservableCollection<Favorite>() },
                Password = password,
                MailAddress = mailAddress,
                Key = Guid.NewGuid().ToString("N"),
            });
        }

        public bool ValidateUser(string id, string password)
        {
            var user = store.FindUser(id);
            return user != null && user.Password == password;
        }

        /// <summary>The user, with its player characters when asked; null for an unknown id.</summary>
        public User GetUser(string id, bool isLoadCharacter)
        {
            var user = store.FindUser(id);
            if (user == null) return null;
            var copy = Wire.Copy(user.User);
            if (isLoadCharacter)
                copy.PlayerCharacter = new ObservableCollection<PlayerCharacter>(store.PlayerCharactersOf(user.User.Id));
            else copy.PlayerCharacter = new ObservableCollection<PlayerCharacter>();
            return copy;
        }

        /// <summary>Signs the user in with one of its characters, now logged in; the token names both.</summary>
        public IdentifyToken Login(string id, string password, string characterId)
        {
            if (!ValidateUser(id, password)) throw new System.ServiceModel.CommunicationException("The user id or password is wrong.");
            var user = store.FindUser(id);
            // One character of the user is signed in at a time: the session before ends.
            if (user.Token != null) LogOut(user);
            user.Token = new IdentifyToken { Id = Guid.NewGuid().ToString("N"), CharacterId = characterId };
            user.Callback = caller;
            var character = store.FindCharacter(characterId);
            if (character != null) character.IsLogin = true;
            Tell(FriendsOf(characterId), cb => cb.LoginFriendCharacter(characterId));
            return user.Token;
        }

        public void Logout(IdentifyToken token)
        {
            LogOut(Authorize(token));
        }

        /// <summary>A client's channel closed: the user signed in through it is logged out, as the server ends the session.</summary>
        public void ChannelClosed(object callbackInstance)
        {
            lock (store)
                foreach (var user in store.Users.Where(u => u.Callback != null && u.Callback == callbackInstance).ToList()) LogOut(user);
        }

        /// <summary>Ends the user's session: its character is logged out, and its board, party and friends are told.</summary>
        void LogOut(Store.UserRecord user)
        {
            var characterId = user.Token.CharacterId;
            var board = BoardOf(user.Token);
            user.Token = null;
            user.Callback = null;
            var character = store.FindCharacter(characterId);
            if (character != null) character.IsLogin = false;
            // The board's other players keep the character, shown as logged out.
            if (board != null) TellLeft(board, characterId, false);
            TellPartyLoggedOut(characterId);
            Tell(FriendsOf(characterId), cb => cb.LogoutFriendCharacter(characterId));
        }
    }
}
