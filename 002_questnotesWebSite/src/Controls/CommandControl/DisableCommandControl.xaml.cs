/*
 * A command editor whose only setup beyond its XAML is filling comboBoxType with the DisableType
 * values through ItemCollectionBinder's labeled-enum binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;


using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Enums;
using questnotesWebSite.Command;
using questnotesWebSite.Manager;
using questnotesWebSite.Extend;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class DisableCommandControl : CommandControlBase
    {
        public DisableCommandControl()
        {
            InitializeComponent();

            ItemCollectionBinder.BindWithLabeledEenumConverter<DisableType>(comboBoxType);
        }
    }
}
