// Part of the game server's stand-in: the character's own profile (base stats raised with CP,
// classes got and levelled up, descriptions, images and AI texts) and the messages players send.
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using QuestNotesCommon.Enums;
using QuestNotesCommon.Message;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>Passes the message on to the players it names. A base stat's status message raises
        /// the stat by one, and goes on with the raised value; the board's own messages take their store step.</summary>
        public void SendMessage(IdentifyToken token, MessageBase message)
        {
            Authorize(token);
            var status = message as StatusMessage;
            if (status != null && BaseStatus(status.Status))
            {
                var character = store.FindCharacter(status.TargetCharacterId);
                var b = character?.CharacterBase;
                if (b == null) throw new CommunicationException("No character " + status.TargetCharacterId + ".");
                var property = typeof(CharacterBase).GetProperty(status.Status.ToString());
                var value = (int)property.GetValue(b);
                // A raise costs 2 + value / 20 CP, as the character window counts it.
                character.PlayerCharacter.CP -= 2 + value / 20;
                property.SetValue(b, value + 1);
                status.Value = value + 1;
            }
            if (!KeepScriptMessage(token, message) || !KeepBoardMessage(token, ref message)) return;
            HandOn(token, message);
        }

        static bool BaseStatus(Statuses status)
        {
            return status == Statuses.Strength || status == Statuses.Constitution || status == Statuses.Agility
                || status == Statuses.Dexterity || status == Statuses.Intelligence || status == Statuses.Sense;
        }

        /// <summary>The character takes the registered class at level 1; the player is told.</summary>
        public void CharacterGetClass(IdentifyToken token, string classId)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var type = store.Classes.FirstOrDefault(c => c.Id == classId);
            if (type == null) throw new CommunicationException("No class " + classId + ".");
            var b = character.CharacterBase;
            b.CharacterClass = b.CharacterClass ?? new ObservableCollection<CharacterClass>();
            var characterClass = new CharacterClass { Id = store.NewId("characterclass"), Class = type, Level = 1 };
            b.CharacterClass.Add(characterClass);
            var got = Wire.Copy(characterClass);
            Push(cb => cb.CharacterGotClass(got));
        }

        /// <summary>The character's class goes up one level and the character learns the chosen skill; the player is told.</summary>
        public void CharacterClassLevelUp(IdentifyToken token, string characterClassId, string skillId)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var b = character.CharacterBase;
            var characterClass = (b.CharacterClass ?? new ObservableCollection<CharacterClass>()).FirstOrDefault(c => c.Id == characterClassId);
            var skill = store.Skills.FirstOrDefault(s => s.Id == skillId);
            if (characterClass == null || skill == null) throw new CommunicationException("No class " + characterClassId + " or skill " + skillId + ".");
            characterClass.Level++;
            // The new class level is its price in CP.
            character.PlayerCharacter.CP -= characterClass.Level;
            b.CharacterSkill = b.CharacterSkill ?? new ObservableCollection<CharacterSkill>();
            var learned = new CharacterSkill { Id = store.NewId("characterskill"), Skill = skill, Name = skill.Name, Level = 1 };
            b.CharacterSkill.Add(learned);
            var told = Wire.Copy(learned);
            Push(cb => cb.CharacterSkillChange(character.Id, told.Id, told, 1));
        }

        /// <summary>Stores the profile texts or images of the type on the character; the players are told.</summary>
        public void CharacterUpdate(IdentifyToken token, ProfileType type, ObservableCollection<string> datas)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var b = character.CharacterBase;
            switch (type)
            {
                case ProfileType.Descriptions: b.Description = datas[0]; b.Message = datas[1]; break;
                case ProfileType.Images: b.FaceImage = datas[0]; b.Image = datas[1]; b.Illustrator = datas[2]; break;
                case ProfileType.AIAction: b.AI = datas[0]; break;
                case ProfileType.AIReactions: b.AIReaction = datas[0]; break;
                case ProfileType.AIDefault: b.AIDefault = datas[0]; break;
            }
            Push(cb => cb.CharacterChangedProfile(character.Id, type, datas));
        }
    }
}
