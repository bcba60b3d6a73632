/*
 * Edits a SoundCommand held in EditableDataPreview. The constructor fills the operation list. On
 * Loaded the resource selector is filled from the command's FilePath, and DataReflect later copies
 * the selector's text back, so the path makes a round trip through the selector. Choosing an
 * operation shows or hides the playback detail panels.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Command;
using questnotesWebSite.Controls.Master;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.CommandControl
{
    public partial class SoundCommandControl : CommandControlBase
    {        
        public SoundCommandControl()
        {
            InitializeComponent();
            setOperation();
            this.Loaded += new RoutedEventHandler(SoundCommandControl_Loaded);
        }

        void SoundCommandControl_Loaded(object sender, RoutedEventArgs e)
        {
            resourceSelectorControl1.commandControlAutoCompleteBox.IsCommand = true;
            // Requires EditableDataPreview to already hold a SoundCommand when Loaded fires, since
            // FilePath is read from the cast result directly.
            var command = this.EditableDataPreview as SoundCommand;
            resourceSelectorControl1.Text = command.FilePath;
        }


        void setOperation()
        {
            comboBoxOperation.Items.Add(SoundOperation.Play);
            comboBoxOperation.Items.Add(SoundOperation.Stop);
            comboBoxOperation.Items.Add(SoundOperation.Mute);
            comboBoxOperation.Items.Add(SoundOperation.Pause);

            comboBoxOperation.SetLabeledEenumConverteDataTemplate();            
        }

        private void comboBoxOperation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only Play shows both detail panels; Stop, Mute and Pause collapse them, so after
            // picking Stop neither panel is visible.
            if ((SoundOperation)comboBoxOperation.SelectedItem == SoundOperation.Play)
            {
                stackPanelDetail.Visibility = System.Windows.Visibility.Visible;
                stackPanelPlayDetail.Visibility = Visibility.Visible;
            }
            else
            {
                stackPanelDetail.Visibility = System.Windows.Visibility.Collapsed;
                stackPanelPlayDetail.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public override void DataReflect()
        {
            var command = this.EditableDataPreview as SoundCommand;
            command.FilePath = resourceSelectorControl1.GetActualText();
        }

    }
}
