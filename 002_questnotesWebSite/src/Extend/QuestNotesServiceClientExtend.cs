/*
 * Closes a service client: a null client is ignored, the client is flagged as aborted by this
 * side, and if starting the asynchronous close throws, the connection is aborted instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using questnotesWebSite.ServiceReference1;

namespace questnotesWebSite.Extend
{
    public static class QuestNotesServiceClientExtend
    {
        public static void CloseConnection(this QuestNotesServiceClient client)
        {
            if (client != null)
            {
                client.IsAbortingByClient = true;
                try
                {
                    client.CloseAsync();
                }
                catch
                {
                    client.Abort();
                }
            }
        }
    }
}
