/*
 * Editor control for the character-equip command; when it is constructed, it fills
 * comboBoxPosition with EquipPositions values, each shown by its enum label.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;

using questnotesWebSite.Command;
using questnotesWebSite.Utility;
using QuestNotesCommon.Message;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class CharacterEquipCommandControl : CommandControlBase
    {
        public CharacterEquipCommandControl()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because that call creates
            // comboBoxPosition from the markup.
            setCombobox();
        }

        public void setCombobox()
        {
            ItemCollectionBinder.BindWithLabeledEenumConverter
                <EquipPositions>(comboBoxPosition);
        }
    }
}
