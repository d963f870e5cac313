using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Places: the one the player is in is the place of their current map level.
	/// </summary>
	public class PlaceManagerImpl : Manager
	{
		public PlaceData GetCurrentPlaceData()
		{
			string placeId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrenPlaceId();
			return string.IsNullOrEmpty(placeId) ? null : Singleton<DataManagerImpl>.instance.GetPlaceData(placeId);
		}
	}
}
