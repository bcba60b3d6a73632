/*
 * Sends the character's AI settings to the server from two save buttons, one for reactions and one
 * for actions. Each handler serializes the item list of its manager control into a single string,
 * wraps it as a one-element list and posts it through the shared client on a worker, tagged with
 * the profile type that tells the two apart.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using questnotesWebSite.Extend;
using questnotesWebSite.Manager;
using questnotesWebSite.Utility;

namespace questnotesWebSite.Controls.AI
{
    public partial class CharacterAIItemControl : UserControl
    {
        public CharacterAIItemControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 反応保存
        /// </summary>
        void buttonSaveReaction_Click(object sender, RoutedEventArgs e)
        {
            // The list is serialized here, before the worker starts, so the worker receives only
            // the finished string and not the control.
            var str = QuestNotesCommon.Utility.SerializeUtility.SerializeList(aIItemManagerControlReaction.AIItems);
            var datas = new List<string>();
            datas.Add(str);
            AsyncUtility.InvokeByWorker(() =>
            {

                UserDataManager.QuestNotesClient.CharacterUpdateAsync(
                UserDataManager.UserToken,
                ServiceReference1.ProfileType.AIReactions, datas.ToObservableCollection());

            }, false);
        }

        /// <summary>
        /// 行動保存
        /// </summary>
        void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            var str = QuestNotesCommon.Utility.SerializeUtility.SerializeList(aIItemManagerControl1.AIItems);
            var datas = new List<string>();
            datas.Add(str);
            AsyncUtility.InvokeByWorker(() =>
            {

                UserDataManager.QuestNotesClient.CharacterUpdateAsync(
                UserDataManager.UserToken,
                ServiceReference1.ProfileType.AIAction, datas.ToObservableCollection());

            },false);
        }
    }
}
