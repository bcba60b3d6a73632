/*
 * Dialog for raising a character class by one level and learning one new skill with it. Show
 * reuses a single static window, assigns its CharacterClass and displays it. Refresh queries the
 * OData service for skills requiring that class; when the load completes, the list is filled with
 * skills the using character has not mastered and may master. If none remain, a notice is shown,
 * and closing it closes this window too. OK sends the level-up request on a worker, then updates
 * the class level and CP locally and closes with a true result.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.Controls;

namespace questnotesWebSite.Window
{
    public partial class ClassLevelupWindow : System.Windows.Controls.FloatableWindow
    {
        /// <summary>
        /// Created on the first Show and reused afterwards, so CharacterClass is reassigned on
        /// every Show.
        /// </summary>
        private static ClassLevelupWindow instance = null;
        /// <summary>
        /// Replaced on each Refresh, so the completion handler always reads the collection from the
        /// most recent load.
        /// </summary>
        private System.Data.Services.Client.DataServiceCollection<questnotesWebSite.ServiceReference3.Skill> trackedData = null;

        /// <summary>
        /// クラスを表示させます。
        /// </summary>
        /// <param name="characterClass"></param>
        public static void Show(ServiceReference1.CharacterClass characterClass)
        {
            if (instance == null)
            {
                instance = new ClassLevelupWindow();
            }

            instance.CharacterClass = characterClass;
            Manager.WindowManager.ShowStaticWindow(instance, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center);
        }

        public ClassLevelupWindow()
        {
            InitializeComponent();

            this.listBoxSkill.listBoxDropTarget.IsEnableDrag = false;
        }

        public ServiceReference1.CharacterClass CharacterClass
        {
            get;
            set;
        }

        public override void Refresh()
        {
            // OK stays disabled until a skill is selected, and listBoxSkill_SelectionChanged
            // re-enables it.
            OKButton.IsEnabled = false;
            var context = Utility.ODataServiceFactory.Create();
            // The RequireClass filter is part of the query sent to the service, so only skills for
            // this class's Class.Id are downloaded.
            var skills = from p in context.Skill
                         where p.RequireClass == CharacterClass.Class.Id
                         select p;

            this.trackedData = new System.Data.Services.Client.DataServiceCollection<ServiceReference3.Skill>();
            this.trackedData.LoadCompleted += new EventHandler<System.Data.Services.Client.LoadCompletedEventArgs>(trackedData_LoadCompleted);

            // LoadAsync returns at once; the results are handled in trackedData_LoadCompleted.
            this.trackedData.LoadAsync(skills);
        }

        void trackedData_LoadCompleted(object sender, System.Data.Services.Client.LoadCompletedEventArgs e)
        {
            // The loading indicator stops before the null check, so it stops even when the list is
            // absent.
            loadingControl1.Stop();

            if (listBoxSkill != null)
            {
                listBoxSkill.Items.Clear();

                var masteredSkillIds = from p in Manager.UserDataManager.UsingCharacter.CharacterBase.CharacterSkill
                                       select p.Skill.Id;

                // Each loaded skill is converted from the OData type to the ServiceReference1
                // type, then dropped if its Id is already mastered or if CanMasterSkill rejects
                // it.
                var skillList = (from p in this.trackedData.Select(p => Utility.SerializingTypeConnector.Convert<ServiceReference3.Skill, ServiceReference1.Skill>(p))
                                 where masteredSkillIds.Contains(p.Id) == false
                                 where Utility.SkillInheritCheckUtility.CanMasterSkill(p)
                                 select p).ToList();

                if (skillList.Count > 0)
                {
                    foreach (var skill in skillList)
                    {
                        this.AddSkill(skill);
                    }
                }
                else
                {
                    // With nothing to learn, an info notice is shown instead, and its Closed
                    // handler closes this window as well.
                    var window = new NotifyChildWindow();
                    window.ButtonType = Enums.NotifyChildWindowButton.OK;
                    window.NotifyType = Enums.NotifyChildWindowType.Info;
                    window.MessageContent = "現在、新しく獲得できるクラススキルがありません。";
                    window.Closed += new EventHandler(window_Closed);
                    Manager.WindowManager.ShowFloatbleWindow(window, Manager.WindowPositionHorizontal.Center, Manager.WindowPositionVertical.Center, null);
                }
            }
        }

        void window_Closed(object sender, EventArgs e)
        {
            this.Close();
        }

        public void AddSkill(ServiceReference1.Skill skill)
        {
            SkillViewItem viewItem = new SkillViewItem(skill);
            // Offered skills are shown at level 0 with their level-up button hidden.
            viewItem.SkillViewControl.VisiblityLevelUpButton = Visibility.Collapsed;
            viewItem.SkillViewControl.Level = 0;

            this.listBoxSkill.Items.Add(viewItem);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            var selectedItem = listBoxSkill.SelectedItem;

            if (selectedItem != null)
            {
                // The request runs on a worker and is not awaited, so the local changes below do
                // not wait for the service's reply.
                Utility.AsyncUtility.InvokeByWorker(() =>
                {
                    Manager.UserDataManager.QuestNotesClient.CharacterClassLevelUpAsync(
                        Manager.UserDataManager.UserToken,
                        this.CharacterClass.Id,
                        selectedItem.SkillViewControl.Skill.Id
                        );

                }, false);

                // The level is raised first, and the CP cost equals the new level: a class going
                // from level 2 to 3 costs 3 CP.
                this.CharacterClass.Level++;
                Manager.UserDataManager.UsingCharacter.PlayerCharacter.CP -= CharacterClass.Level;

                this.DialogResult = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void listBoxSkill_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change enables OK; only Refresh disables it again.
            OKButton.IsEnabled = true;
        }
    }
}
