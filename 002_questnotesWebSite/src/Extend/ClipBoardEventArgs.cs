/*
 * Event arguments that carry one untyped payload in the public field newData.
 */
using System;

namespace questnotesWebSite.Extend
{
    public class ClipBoardEventArgs:EventArgs
    {
        public object newData;
    }
}
