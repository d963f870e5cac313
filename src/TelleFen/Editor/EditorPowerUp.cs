using Priravex.Common.Data;

namespace TelleFen.Editor
{
	/// <summary>
	/// Editor view of a power-up's data on its object.
	/// </summary>
	public class EditorPowerUp : DBGameObject<PowerUpData>
	{
	}
}
