/*
 * Lists the tactics window modes, with None as the default value.
 */
#pragma warning disable 1591

namespace questnotesWebSite.Window
{
    public enum TacticsWindowMode
    {
        None, Action, Reaction, Result,
    }
}

#pragma warning restore 1591
