/*
 * Trigger condition that tests whether a character has an item of a chosen ItemType in any of
 * eight equipment slots: right, left, three protective slots and three sub slots. Each slot's ID
 * is resolved through ServiceDataManager.GetCharacterItem and null results are skipped. The
 * trigger fires when a match exists, or, for a counter trigger, when none exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuestNotesCommon.Attribute;
using questnotesWebSite.Attribute;
using questnotesWebSite.Controls.Trigger;
using questnotesWebSite.Enums;
using questnotesWebSite.Interface;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Data.Trigger
{
    [Header("装備")]
    [Description("装備しているアイテムで判定します。")]
    [EditableControl(typeof(EquipTriggerControl))]
    public class EquipTrigger : questnotesWebSite.Data.Trigger.CharacterTriggerBase
    {
        private ItemType itemType;
        [Description("どの種類の装備で判定するか選択します。")]
        [Header("装備品の種類")]
        public ItemType Type
        {
            get { return itemType; }
            set { itemType = value; }
        }

        public override bool IsTriggered(ServiceReference1.Character actor, IActionData actionData = null)
        {
            // Null lookups stay in the list and are passed over by the null check in the filter
            // below.
            var list = new List<CharacterItem>();
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipRight));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipLeft));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipProtective));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipProtective2));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipProtective3));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipSub));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipSub2));
            list.Add(ServiceDataManager.GetCharacterItem(actor.CharacterBase.EquipSub3));

            var first = list.Where(p => p != null && p.Item.ItemType == Type).FirstOrDefault();

            // Equivalent to (first != null) != IsCounterTrigger. With a matching item and a normal
            // trigger, true != false gives true. With a counter trigger, the same item gives
            // false.
            return !(!(first == null) == IsCounterTrigger);
        }

        public override string ToString()
        {
            return string.Format("{0}を装備{1}場合", LabeledEnumAttribute.GetLabel(Type), getConnectString("している"));
        }
    }
}
