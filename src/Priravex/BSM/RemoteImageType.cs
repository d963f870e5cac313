/*
 * Remote image kinds named in lower case, so ToString gives names such as banner or activeEvent.
 */
namespace Priravex.BSM
{
    public enum RemoteImageType
    {
        icon,
        banner,
        shortbanner,
        activeEvent
    }
}
