using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using questnotesWebSite.Controls;
using questnotesWebSite.ServiceReference1;
using static QuestNotes.Tests.Start.AppRunner;

namespace QuestNotes.Tests.Items
{
    /// <summary>Gives the character in the stand-in's store what a test needs (the test's own setup), and opens the main menu's windows.</summary>
    static class Gear
    {
        public static Character Stored(string characterId = "alice@0") => GameServer.Server.Store.FindCharacter(characterId);

        /// <summary>A skill as its creator registers it, with the effects given.</summary>
        public static Skill Skill(string id, string name, SkillTimingType timing, int ap, params EffectData[] effects)
        {
            return new Skill { Id = id, Name = name, SkillTimingType = timing, Range = -1, AP = ap, MaxLevel = 5, IsEnableUserLevelup = true,
                Effect = QuestNotesCommon.Utility.SerializeUtility.SerializeList(effects.ToList()) };
        }

        /// <summary>An effect of the type (Damage, Recover...) with its value, shown in the chat.</summary>
        public static EffectData Effect(string type, string value) => new EffectData { EffectTypeClient = type, Value = value, IsVisibleEffectText = true };

        /// <summary>Registers the skill in the store and gives it to the character.</summary>
        public static CharacterSkill GiveSkill(Skill skill, int level = 1, string characterId = "alice@0")
        {
            var store = GameServer.Server.Store;
            store.Skills.Add(skill);
            var characterSkill = new CharacterSkill { Id = store.NewId("characterskill"), Skill = skill, Name = skill.Name, Level = level };
            Stored(characterId).CharacterBase.CharacterSkill.Add(characterSkill);
            return characterSkill;
        }

        /// <summary>An item as its creator registers it, used with the effects given.</summary>
        public static Item Item(string id, string name, questnotesWebSite.Enums.ItemType type, int price, params EffectData[] useEffects)
        {
            return new Item { Id = id, Name = name, ItemType = type, Price = price, CanOnShop = true,
                Effect = useEffects.Length == 0 ? null : QuestNotesCommon.Utility.SerializeUtility.SerializeList(useEffects.ToList()) };
        }

        /// <summary>Registers the item in the store (once) and gives the character one of it.</summary>
        public static CharacterItem GiveItem(Item item, string characterId = "alice@0")
        {
            var store = GameServer.Server.Store;
            if (!store.Items.Any(i => i.Id == item.Id)) store.Items.Add(item);
            var characterItem = new CharacterItem { Id = store.NewId("characteritem"), Item = item, Name = item.Name, Level = 1 };
            Stored(characterId).CharacterBase.CharacterItem.Add(characterItem);
            return characterItem;
        }

        /// <summary>Double-clicks a row of a list box (its second left press).</summary>
        public static void DoubleClick(ListBox list, object row)
        {
            list.SelectedItem = row;
            typeof(UIElement).GetMethod("RaiseMouseLeftButtonDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { new System.Windows.Input.MouseButtonEventArgs { ClickCount = 2 } });
        }

        /// <summary>The newest window of the type that the window manager shows, once it shows one.</summary>
        public static T Shown<T>() where T : FloatableWindow
        {
            T found = null;
            RunUntil(() => (found = questnotesWebSite.Manager.WindowManager.Windows.OfType<T>().LastOrDefault()) != null);
            return found;
        }

        /// <summary>Clicks the main menu's item (0 character, 1 item, 2 skill, 3 community, 4 config).</summary>
        public static void OpenFromMenu(MainViewControl view, int index)
        {
            var menu = (SilverlightContrib.Controls.CoolMenu)BoardPlay.BoardPlaySession.Descendants(view).OfType<MainMenuControl>().First().FindName("coolMenu");
            Click((UIElement)menu.Items[index]);
        }

        /// <summary>
        /// Drags items from a drop target onto another by the Toolkit's steps: the drag starts on
        /// the source (which may cancel it), drops on the target when it allows drops, is dropped
        /// on the target (or back on its source) and completes on the source.
        /// </summary>
        public static void Drag(Control source, IEnumerable<object> items, Control target)
        {
            var selection = new SelectionCollection();
            foreach (var item in items) selection.Add(new Selection(item));
            // Items move when the source allows it, else they are copied.
            var allowed = (Microsoft.Windows.DragDropEffects)source.GetType().GetProperty("AllowedSourceEffects").GetValue(source);
            var effects = (allowed & Microsoft.Windows.DragDropEffects.Move) != 0 ? Microsoft.Windows.DragDropEffects.Move : Microsoft.Windows.DragDropEffects.Copy;
            var drag = new ItemDragEventArgs(selection, source) { Effects = effects };
            Step(source, "OnItemDragStarting", drag);
            if (!drag.Cancel && target.AllowDrop)
            {
                var drop = new Microsoft.Windows.DragEventArgs(new Microsoft.Windows.DataObject(drag)) { Effects = effects };
                Step(target, "OnDrop", drop);
                if (target == source) Step(source, "OnItemDroppedOnSource", drop);
                else Step(source, "OnItemDroppedOnTarget", drag);
            }
            Step(source, "OnItemDragCompleted", drag);
        }

        static void Step(Control target, string name, object args)
        {
            target.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(target, new[] { args });
        }
    }
}
