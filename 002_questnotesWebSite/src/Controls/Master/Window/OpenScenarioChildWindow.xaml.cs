/*
 * A dialog for choosing a scenario to open. On load it starts a spinner and asks the service for
 * the user's scenarios, passing itself as the IServiceAsync callback so the results arrive in
 * SetServiceData. Picking an entry by double-click or OK stores it in Scenario and closes with a
 * true result. Delete asks for confirmation, then deletes the scenario on the service and its
 * stored file, and removes it from the list. Browse instead reads a local .qns file into
 * UserDataManager.ScenarioData and the scenario loader.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using questnotesWebSite.ServiceReference1;
using questnotesWebSite.Extend;
using questnotesWebSite.Enums;
using questnotesWebSite.Manager;
using QuestNotesCommon.Utility;
using System.IO;
using questnotesWebSite.Interface;

namespace questnotesWebSite.Controls.Master.Window
{
    public partial class OpenScenarioChildWindow 
        : FloatableWindow , IServiceAsync< IEnumerable<Scenario>>
    {
        public OpenScenarioChildWindow()
        {
            this.InitializeComponent();
            this.listBoxScenarioList.DoubleClick += new MouseButtonEventHandler(listBoxScenarioList_DoubleClick);
            
            this.Loaded += new RoutedEventHandler(OpenScenarioChildWindow_Loaded);

        }

        void OpenScenarioChildWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.loadingControlBasic.Start();

           

            // The service call runs off the UI thread. Its reply comes back through SetServiceData
            // because this window is passed as the callback.
            Utility.AsyncUtility.InvokeByWorker(() =>
            {
                UserDataManager.QuestNotesClient.
                GetScenarioFromUserIdAsync(UserDataManager.UserToken,
                UserDataManager.UserId, this);
            }, false);
        }


        void listBoxScenarioList_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.open();
        }

        void OKButton_Click(object sender, RoutedEventArgs e)
        {
            this.open();
        }

        /// <summary>
        /// Shared by double-click and OK. Without a selection nothing is set and the dialog stays
        /// open.
        /// </summary>
        void open()
        {
            Scenario scenario= this.listBoxScenarioList.SelectedItem as Scenario;
            if (scenario != null)
            {
                this.Scenario = scenario;
                this.DialogResult = true;
            }
        }

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public Scenario Scenario
        {
            get;
            set;
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            var s = this.listBoxScenarioList.SelectedItem as Scenario;
            if (s != null)
            {
                NotifyChildWindow childWindow = new NotifyChildWindow();
                childWindow.MessageContent = string.Format("シナリオ[{0}]を完全に削除してしまってよろしいですか？", s.Name);
                childWindow.NotifyType = NotifyChildWindowType.Caution;
                childWindow.ButtonType = NotifyChildWindowButton.OKCancel;
                childWindow.Closed += new EventHandler(window_Closed);
                childWindow.ShowDialog();
            }
        }

        void window_Closed(object sender, EventArgs e)
        {
            NotifyChildWindow window = sender as NotifyChildWindow;
            // The selection is read again when the confirmation closes. The delete request is
            // started on a worker, while the file deletion and the list removal happen right away
            // without waiting for the service.
            if (window.DialogResult == true)
            {
                var select = this.listBoxScenarioList.SelectedItem as Scenario;

                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    UserDataManager.QuestNotesClient
                        .DeleteScenarioAsync(UserDataManager.UserToken, select.Id);

                }, false);

                Utility.UploadUtility.DeleteScenarioFile(select.Id);


                this.listBoxScenarioList.Items.Remove(select);
            }
        }

        public void SetServiceData(IEnumerable<Scenario> data)
        {
            this.loadingControlBasic.Stop();
            // The spinner stops even when the service returns null, which leaves the list empty.
            if (data != null)
            {
                foreach (var cha in data)
                {
                    this.listBoxScenarioList.Items.Add(cha);
                }
            }
        }

        public System.Windows.Controls.OpenFileDialog OpenFileDialog
        {
            get;
            set;
        }

        public bool OpenFileDialogResult
        {
            get;
            set;
        }

        private void buttonRefer_Click(object sender, RoutedEventArgs e)
        {
            this.OpenFileDialog = new System.Windows.Controls.OpenFileDialog();
            this.OpenFileDialog.Filter = "QNS files (*.qns)|*.qns";
            
            if (this.OpenFileDialog.ShowDialog() == true)
            {
                this.OpenFileDialogResult = true;
                // The file is read outside the try block, so only failures in deserializing or
                // loading reach the error dialog.
                string text = this.OpenFileDialog.File.OpenText().ReadToEnd();

                try
                {
                    var so = SerializeUtility.Deserialize<questnotesWebSite.Data.ScenarioData>(text);

                    // The parsed scenario becomes the shared current scenario before the dialog
                    // result is set and before the loader runs.
                    UserDataManager.ScenarioData = so;

                    this.DialogResult = true;

                    var loader = new questnotesWebSite.Data.CreateScenarioLoader();
                    loader.Load(text);
                }
                catch
                {
                    NotifyChildWindow.ShowDialog("クエストファイルが読み込めません。",
                        NotifyChildWindowButton.OK, NotifyChildWindowType.Error, null);
                }
            }
        }

        private void textBox_MouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement control = sender as FrameworkElement;

            // Relies on the control's Tag holding the help text to show.
            MainViewControl.SetHelpText(control.Tag.ToString());//ヘルプ設定
        }
    }
}
