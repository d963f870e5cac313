namespace TelleFen
{
    /// <summary>
    /// Application-level service slot; the gameplay registers it (null when the host gives none).
    /// </summary>
    public interface IApplicationService
    {
    }
}
