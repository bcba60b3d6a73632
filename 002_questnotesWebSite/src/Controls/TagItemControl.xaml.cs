/*
 * Shows one scenario tag with an owner mark and, in edit mode, a delete button. Text and
 * IsOwnerTag are read on Loaded, so they must be set before the control loads. Delete hides the
 * control at once and sends the removal to the server on a worker without waiting for a reply.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class TagItemControl : UserControl
    {
        public ServiceReference1.Scenario Scenario { get; set; }

        bool isEditMode = false;
        public bool IsEditMode
        {
            get
            {
                return isEditMode;
            }
            set
            {
                isEditMode = value;
                if (isEditMode == true)
                {
                    // In edit mode, plain tags are deletable by anyone and owner tags only by the
                    // scenario's master. Scenario is read only for owner tags, so it must be set
                    // before turning edit mode on for one.
                    if (IsOwnerTag == false || UserDataManager.UserId == Scenario.MasterId)
                    {
                        buttonDelete.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    buttonDelete.Visibility = Visibility.Collapsed;
                }


            }
        }
        public bool IsOwnerTag { get; set; }
        public string Text { get; set; }





        public TagItemControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TagItemControl_Loaded);
        }

        void TagItemControl_Loaded(object sender, RoutedEventArgs e)
        {
            textBlockTagName.Text = Text;
            if (IsOwnerTag)
            {
                textBlockOwnerIcon.Visibility = Visibility.Visible;
            }
        }




        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Collapsed;


            AsyncUtility.InvokeByWorker(() =>
            {

                UserDataManager.QuestNotesClient.DeleteScenarioTagAsync(
                    UserDataManager.UserToken,
                    Scenario.Id,
                    Text);

            }, false);

        }
    }

}
