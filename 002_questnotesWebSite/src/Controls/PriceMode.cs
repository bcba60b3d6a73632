/*
 * None is 0, so an unset PriceMode reads as None.
 */
namespace questnotesWebSite.Controls
{
    public enum PriceMode
    {
        None,
        Sell,
        Buy,
    }
}
