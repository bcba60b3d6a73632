/*
 * Extends TaskCompletionSource with an optional IServiceAsync callback, so a single SetServiceData
 * call both notifies the callback and completes the task.
 */
using System;
using System.Threading.Tasks;
using questnotesWebSite.Interface;
using questnotesWebSite.Utility;
using System.Net.NetworkInformation;

namespace questnotesWebSite.Extend
{
    public class TaskCompletionSourceExtend<T> : TaskCompletionSource<T>
    {
        IServiceAsync<T> userState;
        public IServiceAsync<T> UserState
        {
            get { return userState; }
            set { userState = value; }
        }

        public void SetServiceData(T data)
        {
            if (UserState != null)
            {
                // The callback is queued through the dispatcher, so it can run after the task's
                // result is already set.
                AsyncUtility.DispatcherBeginInvoke(() =>
                    {
                        UserState.SetServiceData(data);
                    });
            }

            try
            {
                this.TrySetResult(data);
            }
            catch(Exception e)
            {
                this.TrySetException(e);
            }
        }
    }
}
