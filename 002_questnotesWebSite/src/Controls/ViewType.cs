/*
 * Board is 0, so an unset ViewType reads as Board.
 */
namespace questnotesWebSite.Controls
{
    public enum ViewType
    {
        Board,
        Friend,
        Room,
        Mini,
        Check,
    }
}
