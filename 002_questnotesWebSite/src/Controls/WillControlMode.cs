using System;

namespace questnotesWebSite.Controls
{
    /// <summary>
    /// Whether Will is being spent on an action, a reaction or a check, or edited.
    /// </summary>
    public enum WillControlMode
    {
        Action,
        Reaction,
        Check,
        Edit
    }
}
