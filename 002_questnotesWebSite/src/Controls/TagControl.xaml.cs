/*
 * Lists a scenario's tags as TagItemControl children of a wrap panel and lets the user switch all
 * of them into edit mode and add new tags. Scenario must be assigned before the control loads,
 * because the first Loaded event builds the list from it. Later additions are shown locally at
 * once and sent to the service on a worker.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls
{
    public partial class TagControl : UserControl
    {
        public TagControl()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TagControl_Loaded);
        }


        void TagControl_Loaded(object sender, RoutedEventArgs e)
        {
           
            // Loaded can fire again when the control re-enters the visual tree; the flag stops the
            // list from being rebuilt each time.
            if (!this.isLoaded)
            {
                this.isLoaded = true;
                this.SetData();
            }
        
        }

        private bool isLoaded;

        private Scenario scenario;
        public Scenario Scenario
        {
            get { return this.scenario; }
            set { this.scenario = value; }
        }


        /// <summary>
        /// Rebuilds the panel from scratch. A tag counts as the owner's when the user who added it
        /// is the scenario's master. With a null Scenario the existing children are left in place.
        /// </summary>
        public void SetData()
        {
            if (this.Scenario != null)
            {
                this.wrapPanelTag.Children.Clear();
                foreach (var item in this.Scenario.ScenarioTag)
                {
                    TagItemControl tic = new TagItemControl();
                    tic.Text = item.Tag.Text;
                    tic.Scenario = this.Scenario;
                    tic.IsOwnerTag = (item.UserId == this.Scenario.MasterId);

                    this.wrapPanelTag.Children.Add(tic);
                }
            }
        }

        private void buttonNormal_Click(object sender, RoutedEventArgs e)
        {
            this.stackPanelEditMode.Visibility = Visibility.Collapsed;
            this.buttonEdit.Visibility = Visibility.Visible;

            // The cast assumes every panel child is a TagItemControl, which holds for all children
            // this control adds.
            foreach (TagItemControl item in this.wrapPanelTag.Children)
            {
                item.IsEditMode = false;
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            this.stackPanelEditMode.Visibility = Visibility.Visible;
            this.buttonEdit.Visibility = Visibility.Collapsed;

            foreach (TagItemControl item in this.wrapPanelTag.Children)
            {
                item.IsEditMode = true;
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            if( !String.IsNullOrWhiteSpace(this.textBoxTag.Text))
            {
                // Accepts at most 29 characters; blank or longer input is dropped, since the box
                // is cleared either way.
                if (this.textBoxTag.Text.Length < 30)
                {
                    TagItemControl tic = new TagItemControl();
                    tic.IsEditMode = true;
                    tic.Scenario = this.Scenario;
                    tic.Text = this.textBoxTag.Text;
                    tic.IsOwnerTag = (UserDataManager.UserId == this.Scenario.MasterId);

                    this.wrapPanelTag.Children.Add(tic);

                    // The text is copied before the box is cleared below, because the worker
                    // delegate may run after that.
                    String tagText = this.textBoxTag.Text;
                    AsyncUtility.InvokeByWorker(delegate
                    {
                        UserDataManager.QuestNotesClient.AddScenarioTagAsync(UserDataManager.UserToken, this.Scenario.Id, tagText);
                    },false);
                }
            }

            this.textBoxTag.Text = "";
        }

    }
}
