// Part of the game server's stand-in: the characters' items and skills (looked up, used, equipped,
// dropped on the board, dealt at shops, levelled up), each call the plain store step its name says.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using QuestNotesCommon.Message;
using questnotesWebSite.ServiceReference1;

namespace GameServer
{
    public partial class QuestNotesService
    {
        /// <summary>A character item; an item database id is answered as the client answers a scenario's item: a character item of that id carrying the item.</summary>
        public CharacterItem GetCharacterItem(string id)
        {
            var item = GetItem(id);
            return store.FindCharacterItem(id) ?? (item == null ? null : new CharacterItem { Id = id, Item = item });
        }

        public ObservableCollection<CharacterItem> GetCharacterItems(ObservableCollection<string> ids)
        {
            return new ObservableCollection<CharacterItem>(ids.Select(GetCharacterItem).Where(i => i != null));
        }

        /// <summary>A new character item of the registered item (given by a story, bought at a shop); its own effects (added to the item's by the client) are none yet.</summary>
        CharacterItem NewCharacterItem(Item source)
        {
            return new CharacterItem { Item = source, Name = source.Name, Level = 1 };
        }

        public Item GetItem(string id) { return store.Items.FirstOrDefault(i => i.Id == id); }

        public ObservableCollection<Item> GetItems(ObservableCollection<string> ids)
        {
            return new ObservableCollection<Item>(store.Items.Where(i => ids.Contains(i.Id)));
        }

        /// <summary>
        /// The store's side of an item or equip message that a player passes on; false when it goes
        /// on as something else. A deleted item leaves its holder; an equipped one takes its slot;
        /// a dropped one leaves its holder for the board, where it lies at the holder's place, and
        /// the board's players are told of it (DropItem).
        /// </summary>
        bool KeepItemMessage(IdentifyToken token, MessageBase message)
        {
            if (message is EquipMessage equip)
            {
                var b = store.FindCharacter(equip.TargetCharacterId).CharacterBase;
                typeof(CharacterBase).GetProperty(EquipProperty[equip.EquipPosition]).SetValue(b, string.IsNullOrEmpty(equip.CharacterItemId) ? null : equip.CharacterItemId);
                return true;
            }
            var item = message as ItemMessage;
            if (item == null) return true;
            var holder = store.FindCharacter(item.TargetCharacterId);
            var held = holder?.CharacterBase.CharacterItem.FirstOrDefault(i => i.Id == item.CharacterItemId);
            if (item.ItemMessageType == ItemMessageType.Delete && held != null)
            {
                holder.CharacterBase.CharacterItem.Remove(held);
            }
            else if (item.ItemMessageType == ItemMessageType.Drop && held != null)
            {
                holder.CharacterBase.CharacterItem.Remove(held);
                var board = BoardOf(token);
                board.BoardItem.Add(new BoardItem { Id = store.NewId("boarditem"), CharacterItem = held, LocationX = holder.LocationX, LocationY = holder.LocationY });
                var dropped = Wire.Copy(held);
                Push(cb => cb.DropItem(dropped, holder.Id, holder.LocationX, holder.LocationY));
                return false;
            }
            return true;
        }

        /// <summary>
        /// A shop deal: the character gets a new item like each one bought (a character item, or one of
        /// the item database) and is told, as of an item it got; it gives up the ones sold and its
        /// money changes by the amount the deal says.
        /// </summary>
        public void CharacterDealShop(IdentifyToken token, ObservableCollection<string> buyIds, ObservableCollection<string> sellIds, int changeMoney)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var items = character.CharacterBase.CharacterItem;
            foreach (var id in buyIds)
            {
                var stocked = store.FindCharacterItem(id);
                var bought = stocked == null ? NewCharacterItem(GetItem(id)) : Wire.Copy(stocked);
                bought.Id = store.NewId("characteritem");
                items.Add(bought);
                var got = new ItemMessage { ItemMessageType = ItemMessageType.Get, CharacterItemId = bought.Id, TargetCharacterId = character.Id, FromCharacterId = character.Id };
                Push(cb => cb.ReceiveCallbackMessage(got));
            }
            foreach (var sold in items.Where(i => sellIds.Contains(i.Id)).ToList()) items.Remove(sold);
            character.PlayerCharacter.Money += changeMoney;
        }

        /// <summary>The character's skill goes up one level (the way it grows is the clients' rule); the player is told.</summary>
        public void CharacterSkillLevelUp(IdentifyToken token, string skillId, SkillLevelupType LevelupType)
        {
            Authorize(token);
            var character = store.FindCharacter(token.CharacterId);
            var skill = character.CharacterBase.CharacterSkill.FirstOrDefault(s => s.Skill != null && s.Skill.Id == skillId);
            if (skill == null) throw new System.ServiceModel.CommunicationException("The character has no skill " + skillId + ".");
            // A skill at its top level stays there.
            if (skill.Level >= skill.Skill.MaxLevel) return;
            skill.Level++;
            var changed = Wire.Copy(skill);
            Push(cb => cb.CharacterSkillChange(character.Id, skillId, changed, changed.Level));
        }

        /// <summary>The CharacterBase property that holds each equip slot's item id.</summary>
        static readonly Dictionary<EquipPositions, string> EquipProperty = new Dictionary<EquipPositions, string>
        {
            { EquipPositions.Right, "EquipRight" }, { EquipPositions.Left, "EquipLeft" },
            { EquipPositions.Sub, "EquipSub" }, { EquipPositions.Sub2, "EquipSub2" }, { EquipPositions.Sub3, "EquipSub3" },
            { EquipPositions.Protective, "EquipProtective" }, { EquipPositions.ProtectiveHead, "EquipProtective2" }, { EquipPositions.ProtectiveFoot, "EquipProtective3" },
        };
    }

    public partial class Store
    {
        /// <summary>A character's item, wherever it is: held by a character or lying on a board.</summary>
        public CharacterItem FindCharacterItem(string id)
        {
            return Characters.Where(c => c.CharacterBase?.CharacterItem != null).SelectMany(c => c.CharacterBase.CharacterItem)
                .Concat(Boards.SelectMany(b => b.BoardItem).Select(i => i.CharacterItem))
                .FirstOrDefault(i => i != null && i.Id == id);
        }
    }
}
