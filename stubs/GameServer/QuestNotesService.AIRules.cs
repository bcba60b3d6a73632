// Part of the game server's stand-in: the signed-in character's profile updates (descriptions, images, AI rules).
using System.Collections.ObjectModel;
using System.ServiceModel;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Stores the strings the client sent for the profile part of the token's character, in the order the client sends them.</summary>
        public void CharacterUpdate(IdentifyToken token, ProfileType type, ObservableCollection<string> datas)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            if (character == null) throw new CommunicationException("No character " + token.CharacterId + ".");
            var b = character.CharacterBase;
            switch (type)
            {
                case ProfileType.Descriptions: b.Description = datas[0]; b.Message = datas[1]; break;
                case ProfileType.Images: b.FaceImage = datas[0]; b.Image = datas[1]; b.Illustrator = datas[2]; break;
                case ProfileType.AIAction: b.AI = datas[0]; break;
                case ProfileType.AIReactions: b.AIReaction = datas[0]; break;
                case ProfileType.AIDefault: b.AIDefault = datas[0]; break;
            }
        }
    }
}
