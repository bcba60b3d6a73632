/*
 * Dispatcher and background helpers. DispatcherBeginInvoke runs inline on the UI thread and queues
 * otherwise; InvokeHandlingError adds an error window; DispatcherBeginInvokeAsync first waits on
 * TaskLoadMainView. InvokeByWorker starts background tasks but counts them in a 40-second window;
 * past 60 it clears events, cancels the current invoker and shows an API-limit error instead.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using questnotesWebSite.Controls;
using System.Windows;

namespace questnotesWebSite.Utility
{
    /// <summary>
    /// 非同期のヘルパ
    /// </summary>
    public static class AsyncUtility
    {
        #region Private Field

        /// <summary>
        /// Start of the current 40-second counting window; MinValue makes the first call open a new
        /// window.
        /// </summary>
        private static DateTime time = DateTime.MinValue;

        /// <summary>
        /// Counted InvokeByWorker calls in the current window, shared by every caller.
        /// </summary>
        private static int requestCount = 0;

        #endregion

        /// <summary>
        /// ハンドル済みのディスパッチャ呼び出し
        /// </summary>
        public static void InvokeHandlingError(Action action)
        {
            // Only exceptions thrown while the action runs inline on the UI thread are caught; a
            // queued action runs later, outside this try.
            try
            {
                DispatcherBeginInvoke(action);
            }
            catch (Exception ex)
            {
                Window.ErrorWindow.ShowErrorWindow(ex);
            }
        }

        /// <summary>
        /// ハンドル済みのディスパッチャ呼び出し
        /// </summary>
        public static T InvokeHandlingError<T>(Func<T> func) where T : Task
        {
            // This overload calls func directly on the current thread; if func throws, it shows an
            // error and returns null. Faults inside the returned task are not caught.
            try
            {
                return func();
            }
            catch (Exception ex)
            {
                Window.ErrorWindow.ShowErrorWindow(ex);
                return null;
            }
        }

        public static void InvokeByWorker(System.Action action, bool isIgnoreRequestCount = false)
        {
            if ((DateTime.Now - time).TotalSeconds > 40)
            {
                time = DateTime.Now;
                requestCount = 0;
            }

            if (!isIgnoreRequestCount)
                requestCount++;

            // E.g. the 61st counted call within 40 seconds is refused, and so is every later call
            // in that window, counted or not.
            if (requestCount > 60)
            {
                Manager.EventManager.Clear();
                if (Manager.UserDataManager.CurrentEventInvoker != null)
                    Manager.UserDataManager.CurrentEventInvoker.Cancel();

                AsyncUtility.DispatcherBeginInvoke(() =>
                {
                    Window.ErrorWindow.ShowErrorWindow(new ApiLimitException("Request count is exceeded API limit."));
                });
            }
            else
            {
                var task = new Task(action);
                task.Start();
            }
        }

        public static TaskCompletionSource<bool> TaskLoadMainView { get; set; } = null;

        public static async void DispatcherBeginInvokeAsync(Action action)
        {
            if (TaskLoadMainView != null)
            {
                // A false result drops the action; a true result, or no pending task, lets it run.
                bool result = await TaskLoadMainView.Task;
                if (!result)
                    return;
            }

            InvokeHandlingError(action);
        }

        /// <summary>
        /// ディスパッチャ呼び出しを非同期実行する。
        /// </summary>
        /// <param>動作</param>
        public static void DispatcherBeginInvoke<T>(Action<T> action, T arg)
        {
            if (Deployment.Current.Dispatcher.CheckAccess())
                action(arg);
            else
                Deployment.Current.Dispatcher.BeginInvoke(() => action(arg));
        }

        /// <summary>
        /// ディスパッチャ呼び出しを非同期実行する。
        /// </summary>
        /// <param>動作</param>
        public static void DispatcherBeginInvoke(Action action)
        {
            if (Deployment.Current.Dispatcher.CheckAccess())
                action();
            else
                Deployment.Current.Dispatcher.BeginInvoke(action);
        }
    }
}
