/*
 * Static helpers that classify items by ItemType: a weight lookup by character-item ID, a weapon
 * test, an icon URI per type and the damage type a weapon deals. Only GetItemWeight consults
 * ServiceDataManager; the other helpers depend on the type value alone.
 */
using System;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using questnotesWebSite.ServiceReference1;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Threading;
using questnotesWebSite;

namespace questnotesWebSite.Utility
{
    public static class ItemUtility
    {
        /// <summary>
        /// Extension on a character-item ID. It returns 0 for a null or empty ID and for an ID the
        /// cache does not know; otherwise it returns the underlying item's weight.
        /// </summary>
        internal static int GetItemWeight(this string characterItemId)
        {
            if (!string.IsNullOrEmpty(characterItemId))
            {
                var charaItem = ServiceDataManager.GetCharacterItem(characterItemId);
                if (charaItem != null)
                {
                    return charaItem.Item.Weight;
                }

            }
            return 0;
        }

        /// <summary>
        /// Defined by exclusion: the seven listed armour, use and none types return false, and
        /// every other ItemType returns true. For example, Sword or Bow gives true and Shield gives
        /// false. Any type not listed here counts as a weapon.
        /// </summary>
        internal static bool IsWeapon(ItemType type)
        {
            if (type == ItemType.UseItem
                    || type == ItemType.None
                    || type == ItemType.Shield
                    || type == ItemType.Body
                    || type == ItemType.Foot
                    || type == ItemType.Accessory
                    || type == ItemType.Head
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps each listed ItemType to a relative pack URI for an icon under Image/Icon in the
        /// questnotesWebSite assembly; for example, Rod gives staff.png and Foot gives boot.png. A
        /// null item or an unlisted type returns null, so callers must handle a missing icon.
        /// </summary>
        public static Uri GetItemUri(Item item)
        {
            if (item != null)
            {
                if (item.ItemType == ItemType.Ax)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/ax.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Accessory)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/accessary.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Body)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/armor.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Bow)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/bow.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Dagger)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/dagger.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Foot)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/boot.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Head)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/helm.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Mace)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/mace.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.None)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/other.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Rod)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/staff.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Shield)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/shield.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Spear)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/spear.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.Sword)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/sword.png", UriKind.Relative);
                }
                if (item.ItemType == ItemType.UseItem)
                {
                    return new Uri("/questnotesWebSite;component/Image/Icon/use.png", UriKind.Relative);
                }

            }
            return null;
        }

        /// <summary>
        /// Sword and Ax give Cut; Dagger, Spear and Bow give Sting; Mace and Rod give Blow. Every
        /// other type, such as Shield or UseItem, also falls through to Blow, so each input has a
        /// defined result.
        /// </summary>
        public static DamageType GetDamageType(ItemType itemType)
        {
            if (itemType == ItemType.Sword || itemType == ItemType.Ax)
            {
                return DamageType.Cut;
            }
            else if (itemType == ItemType.Dagger || itemType == ItemType.Spear ||
                     itemType == ItemType.Bow)
            {
                return DamageType.Sting;
            }
            else if (itemType == ItemType.Mace || itemType == ItemType.Rod)
            {
                return DamageType.Blow;
            }
            else
            {
                return DamageType.Blow;
            }

        
        }
    }
}
