/*
 * Context menu for a character on the board, kept as one shared instance. Open stores the target
 * character, hides every item, then shows only the items that apply: details always; cut, copy and
 * delete when the scenario is editable and the character is not a party member; for another
 * character in a party the current user owns, kick replaces delete. The click handlers act on the
 * stored character through CharacterUtility and BoardUtility.
 */
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;
using System;
using System.Linq;
using System.Windows;
using VIBlend.Silverlight;

namespace questnotesWebSite.Menu
{
    public partial class NonPlayerCharacterContextMenu : ContextMenuBase
    {
        /// <summary>
        /// A single shared instance. Each Open overwrites character, so the handlers act on the
        /// character from the most recent Open.
        /// </summary>
        static NonPlayerCharacterContextMenu instance = new NonPlayerCharacterContextMenu();
        questnotesWebSite.ServiceReference1.Character character;
        
        private NonPlayerCharacterContextMenu()
        {
            InitializeComponent();
        }
        public static void Open(Point point, questnotesWebSite.ServiceReference1.Character character)
        {
            instance.character = character;

            // Every item is hidden first so nothing stays visible from the previous opening; each
            // item is cast to a VIBlend MenuItem.
            foreach (var item in instance.Items)
            {
                var menuItem = item as VIBlend.Silverlight.Controls.MenuItem;
                menuItem.Visibility = Visibility.Collapsed;
            }
            instance.menuViewDetail.Visibility = Visibility.Visible;


            if (!MainPage.GetMainViewControl().masterMenu.IsReadOnlyScneario && !character.IsPartyMember)
            {
                instance.menuCut.Visibility = Visibility.Visible;
                instance.menuDelete.Visibility = Visibility.Visible;

                instance.menuCopy.Visibility = Visibility.Visible;
            }


            //自分以外
            if (character.Id != UserDataManager.UsingCharacter.Id)
            {
                // Applies only when the current user's character owns the party and the target is
                // listed among its members.
                if (UserDataManager.UsingCharacter.Party != null
                && UserDataManager.UsingCharacter.Party.OwnerId == UserDataManager.UsingCharacter.Id
                    && UserDataManager.UsingCharacter.Party.Character.Where(p => p.Id == character.Id).FirstOrDefault() != null)
                {
                   
                    instance.menuDelete.Visibility = Visibility.Collapsed;
                    instance.menuKickFromParty.Visibility = Visibility.Visible;

                }
            }

            instance.Open(point);

        }

        private void menuViewDetail_Click(object sender, EventArgs e)
        {
            CharacterUtility.ViewDetail(character);
        }




        /// <summary>
        /// A cut copies the character, then removes both the mock object and the board object at
        /// the character's location.
        /// </summary>
        private void menuCut_Click(object sender, EventArgs e)
        {
            CharacterUtility.Copy(character);

            BoardUtility.DeleteMockObject(character.PrivateId);
            BoardUtility.DeleteObject(character.Location, character.PrivateId);
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            BoardUtility.DeleteMockObject(character.PrivateId);
            BoardUtility.DeleteObject(character.Location, character.PrivateId);
        }


        private void menuCopy_Click(object sender, EventArgs e)
        {
            CharacterUtility.Copy(character);
        }

        private void menuKickFromParty_Click(object sender, EventArgs e)
        {
            CharacterUtility.KickFromParty(character);
        }

    }
}
