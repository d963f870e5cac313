namespace TelleFen
{
	/// <summary>
	/// Static access point for SpriteProviderImpl through the Singleton base.
	/// </summary>
	public class SpriteProvider : Singleton<SpriteProviderImpl>
	{
	}
}
