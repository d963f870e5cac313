namespace TelleFen
{
    /// <summary>
    /// Gameplay scene manager of the effects; the effect entities are built by the effect service,
    /// so there is nothing to hold here.
    /// </summary>
    public class EffectManagerImpl : Priravex.Common.Manager
    {
    }
}
