/*
 * Adds a helper that turns failed asynchronous service calls into an error window, plus an
 * ApiLimitException type that carries an optional message.
 */
using System;
using System.Windows;
using questnotesWebSite.Window;
using questnotesWebSite.Utility;
using System.ServiceModel;
using System.ComponentModel;
using QuestNotesCommon;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using mpost.SilverlightMultiFileUpload.Utils;
using questnotesWebSite.Data;
using System.IO.IsolatedStorage;


using System.Security.Cryptography;

namespace questnotesWebSite.Utility
{
    public class ApiLimitException : Exception
    {
        public ApiLimitException()
        {

        }
        public ApiLimitException(String description)
            : base(description)
        {

        }
    }
    public static class ServiceErrorChecker
    {
        public static bool IsError(AsyncCompletedEventArgs e)
        {
            // The error window is raised through the dispatcher so it opens on the UI thread even
            // if the completion callback arrives elsewhere.
            if (e.Error != null)
            {
                AsyncUtility.DispatcherBeginInvoke(() =>
                    {
                        ErrorWindow.ShowErrorWindow(e.Error);
                    });
            }
            // Returns true on failure so callers can stop processing the result right after
            // showing the error.
            return e.Error != null;
        }
    }
}
