/*
 * Lets the user choose an image either from a local file or by typing a web URL, with radio
 * buttons switching which input panel is shown. Picking a file in the open-file dialog fills in
 * the file name and raises LoadedFile, and editing the URL box raises ChangedUrlTextBox. Callers
 * read IsLocalMode to learn which source applies, then DialogOpenFile or Url to get it.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.ServiceModel;
using mpost.SilverlightMultiFileUpload;
using mpost.SilverlightMultiFileUpload.Contracts;
using mpost.SilverlightMultiFileUpload.Core;

namespace questnotesWebSite.Controls
{
    public partial class UploadControl : UserControl
    {
        public System.Windows.Controls.OpenFileDialog DialogOpenFile { get; set; }
        public bool? DialogResultFile { get; set; }
        public bool IsLocalMode
        {
            
            get
            {
                // A radio button whose checked state is unset counts as web mode.
                if(radioButtonLocal.IsChecked.HasValue && radioButtonLocal.IsChecked.Value) {
                    return true;
                } else return false;
            }
        }

        public string Url
        {
            get { return textBoxWeb.Text; }
            // The null check covers calls made before the XAML tree has created the text box.
            set { if (textBoxWeb != null) { textBoxWeb.Text = value; } }
        }

        public event EventHandler ChangedUrlTextBox;
        protected virtual void OnChangeUrlTextBox(RoutedEventArgs e)
        {
            var handler = ChangedUrlTextBox;
            if (handler != null) handler(this, e);
        }

        public event EventHandler LoadedFile;
        protected virtual void OnLoadFile(RoutedEventArgs e)
        {
            var handler = LoadedFile;
            if (handler != null) handler(this, e);
        }

        

        public UploadControl()
        {
            InitializeComponent();
            
            DialogOpenFile = new System.Windows.Controls.OpenFileDialog();

            DialogOpenFile.Multiselect = false;
            // Only a single .jpg or .png file can be chosen.
            DialogOpenFile.Filter = "Image files (*.jpg;*.png)|*.jpg;*.png";

            // Using the control's name as the group keeps this instance's pair of radio buttons
            // apart from those in other upload controls on the page.
            radioButtonLocal.GroupName =Name;
            radioButtonWeb.GroupName = Name;

            // The control starts in local mode with the web panel hidden.
            stackPanelWeb.Visibility = Visibility.Collapsed;
        }

        private void radioButtonWeb_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while InitializeComponent is still building the tree, before the
            // panel fields are assigned, which is why the null check is needed.
            if (stackPanelLocal != null)
            {
                stackPanelLocal.Visibility = Visibility.Collapsed;
                
                stackPanelWeb.Visibility = Visibility.Visible;
            }
            
        }

        private void radioButtonLocal_Checked(object sender, RoutedEventArgs e)
        {
            if (stackPanelLocal != null)
            {
                stackPanelLocal.Visibility = Visibility.Visible;
                
                stackPanelWeb.Visibility = Visibility.Collapsed;
            }
            
        }

        private void buttonRefer_Click(object sender, RoutedEventArgs e)
        {

            DialogResultFile = DialogOpenFile.ShowDialog();

            // A cancelled dialog leaves the text and the event untouched.
            if (DialogResultFile.HasValue && DialogResultFile.Value)
            {
                textBoxLocal.Text = DialogOpenFile.File.Name;
                OnLoadFile(new RoutedEventArgs());
            }
        }

        

        private void textBoxWeb_TextChanged(object sender, TextChangedEventArgs e)
        {


            OnChangeUrlTextBox(new RoutedEventArgs());
        }
    }
}
