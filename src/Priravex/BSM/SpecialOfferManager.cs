using TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Special offer manager.
    /// </summary>
    public class SpecialOfferManager : Singleton<SpecialOfferManagerImpl>
    {
    }
}
