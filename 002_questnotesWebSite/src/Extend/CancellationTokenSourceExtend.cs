/*
 * Extension that calls Cancel and discards any exception it throws, such as on a disposed source
 * or from a failing registered callback.
 */
using System.Threading;

namespace questnotesWebSite.Extend
{
    public static class CancellationTokenSourceExtend
    {
        public static void TryCancel(this CancellationTokenSource source)
        {
            try
            {
                source.Cancel();
            }
            catch
            {
            }
        }
    }
}
