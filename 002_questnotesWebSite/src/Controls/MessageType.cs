/*
 * Normal is 0, so an unset MessageType reads as Normal.
 */
namespace questnotesWebSite.Controls
{
    public enum MessageType
    {
        Normal,
        Private,
        Party,
    }
}
