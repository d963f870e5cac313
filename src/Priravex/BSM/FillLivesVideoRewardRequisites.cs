/*
 * Cases by lives lost, ordered from AllLivesLost down to OneLiveLost, after None at zero.
 */
namespace Priravex.BSM
{
    public enum FillLivesVideoRewardRequisites
    {
        None,
        AllLivesLost,
        ThreeLivesLost,
        OneLiveLost,        
    }
}
