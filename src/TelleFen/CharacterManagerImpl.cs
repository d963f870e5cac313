namespace TelleFen
{
    /// <summary>
    /// Gameplay scene manager of the characters; the character entities are built by the character
    /// service, so there is nothing to hold here.
    /// </summary>
    public class CharacterManagerImpl : Priravex.Common.Manager
    {
    }
}
