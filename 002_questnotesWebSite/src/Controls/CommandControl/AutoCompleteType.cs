/*
 * Scenario is 0, so an unset AutoCompleteType reads as Scenario.
 */
namespace questnotesWebSite.Controls.CommandControl
{
    public enum AutoCompleteType
    {
        Scenario,
        Board,
        Event,
    }
}
