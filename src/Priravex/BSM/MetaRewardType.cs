namespace Priravex.BSM
{
    /// <summary>
    /// Numbers are fixed by hand, so stored values keep their meaning.
    /// </summary>
    public enum MetaRewardType : int
    {
        Default = 0,
        Tutorial = 1,
        Bronze = 2,
        Silver = 3,
        Gold = 4
    }
}
