using System;
using System.Threading.Tasks;
using questnotesWebSite.Manager;
using System.Resources;
using System.Linq;
using System.Text;

namespace questnotesWebSite.Utility
{
    public static class TutorialUtility
    {

        /// <summary>
        /// The task completes once the tutorial dialog closes, or at once when nothing is shown.
        /// Each key is shown at most once, tracked in TutorialSet.
        /// </summary>
        public static Task<bool> ShowTutorial(string key)
        {

            var taskSource = new TaskCompletionSource<bool>();

            var configData = UserDataManager.ConfigData;
            if (configData.IsEnableTutorial == null)
            {
                var window = new NotifyChildWindow();
                window.MessageContent = "チュートリアルを表示しますか？" ;
                window.ButtonType = Enums.NotifyChildWindowButton.OKCancel;
                window.NotifyType = Enums.NotifyChildWindowType.Info;
                window.Closed += (s, e) =>
                {

                    // A Cancel or close stores false, so the prompt is never asked again and the
                    // task from this call completes at once.
                    configData.IsEnableTutorial = window.DialogResult ?? false;
                    if (window.DialogResult ?? false)
                    {
                        // On OK the recursive call shows the tutorial itself; this task completes
                        // once that dialog closes.
                        ShowTutorial(key).ContinueWith(t => taskSource.TrySetResult(true));
                    }
                    else
                    {
                        taskSource.TrySetResult(true);
                    }
                };
                window.ShowDialog();
                return taskSource.Task;
            }



            // IsEnableTutorial is already set here; the first prompt returns above.
            if (configData.IsEnableTutorial ?? false)
            {

                
                if (!configData.TutorialSet.Contains(key))
                {
                    var text = TutorialResource.ResourceManager.GetString(key);
                    NotifyChildWindow.ShowDialog(text, Enums.NotifyChildWindowButton.OK, Enums.NotifyChildWindowType.Info, (s, e) =>
                    {
                        taskSource.TrySetResult(true);
                    });
                    // The key is marked as seen when the dialog is opened, not when it is closed.
                    configData.TutorialSet.Add(key);
                }
                else
                {
                    taskSource.TrySetResult(true);
                }
            }
            else
            {
                taskSource.TrySetResult(true);
            }


            return taskSource.Task;
        }
    }
}
