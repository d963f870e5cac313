namespace TelleFen
{
    /// <summary>
    /// Application-level service slot; the gameplay registers what GameController gives, which is none (null).
    /// </summary>
    public interface IApplicationService
    {
    }
}
