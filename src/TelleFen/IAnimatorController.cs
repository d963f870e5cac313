namespace TelleFen
{
    /// <summary>
    /// Animator of a view: switched on or off, and driven by triggers.
    /// </summary>
    public interface IAnimatorController
    {
        void Activate(bool activate);
        void SetTrigger(string trigger);
    }
}
