/*
 * Edits a party command's character. On load it fills the data selector from the command's
 * CharacterId and IsLocal. DataReflect later writes the selector's choice back into that same
 * command object.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// パーティのコントロール
    /// </summary>
    public partial class PartyCommandControl : CommandControlBase
    {
        public PartyCommandControl()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(PartyCommandControl_Loaded);
        }

        void PartyCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            PartyCommand cc = EditableDataPreview as PartyCommand;
            dataSelectorControl1.TargetId = cc.CharacterId;
            dataSelectorControl1.IsLocal = cc.IsLocal;
            // Refresh comes after both values are set, so the selector shows the target in the
            // matching mode.
            dataSelectorControl1.Refresh();

        }

        public override void  DataReflect()
        {
            PartyCommand cc = EditableDataPreview as PartyCommand;
            cc.IsLocal = dataSelectorControl1.IsLocal;
            // A local character is stored as the typed text, and a non-local one as the id of the
            // item picked in the list.
            if (dataSelectorControl1.IsLocal)
            {
                cc.CharacterId = dataSelectorControl1.TextBoxText;
            }
            else
            {
                cc.CharacterId = dataSelectorControl1.SelectedItemId;
            }
        }
    }
}
