namespace TelleFen
{
    /// <summary>
    /// Aim kinds; Default is the only value.
    /// </summary>
    public enum AimType { Default }
}
