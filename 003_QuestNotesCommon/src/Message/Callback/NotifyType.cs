/*
 * Names the callback notification kinds. The integers are explicit, so Reaction stays 1 and
 * Navigate 2 whatever order they are declared in.
 */
using System;

namespace QuestNotesCommon.Message.Callback
{
    public enum NotifyType
    {
        #region Fields (3)

        Action = 0,
        Navigate = 2,
        Reaction = 1,

        #endregion Fields
    }
}
