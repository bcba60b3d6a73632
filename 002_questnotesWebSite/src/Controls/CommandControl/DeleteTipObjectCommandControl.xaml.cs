/*
 * Command editor for deleting a tip object. It hands its location picker the X and Y text boxes to
 * work with, and its DataReflect writes nothing back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace questnotesWebSite.Controls.CommandControl
{
    /// <summary>
    /// DeleteTipObjectCommandControl
    /// </summary>
    public partial class DeleteTipObjectCommandControl : CommandControlBase
    {
        public DeleteTipObjectCommandControl()
        {
            InitializeComponent();
            // Both boxes are assigned right after InitializeComponent, because the named controls
            // only exist once the XAML is loaded.
            locationPickerControl1.LocationXControl = textBoxLocationX;
            locationPickerControl1.LocationYControl = textBoxLocationY;
            Loaded += new RoutedEventHandler(DeleteTipObjectCommandControl_Loaded);
        }

        void DeleteTipObjectCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        public override void DataReflect()
        {
            
        }
    }
}
