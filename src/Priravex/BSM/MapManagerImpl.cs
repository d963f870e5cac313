using System.Collections.Generic;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Maps: each lists its levels in play order, each level in one of the map's places.
	/// </summary>
	public class MapManagerImpl : Manager
	{
		public const string MAP_DEFAULT_ID = "MapDefault";

		public static MapManagerImpl instance { get { return Singleton<MapManagerImpl>.instance; } }
		public static MapManagerImpl Instance { get { return instance; } }

		public string GetCurrentMapId()
		{
			string mapId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentMapId();
			return string.IsNullOrEmpty(mapId) ? MAP_DEFAULT_ID : mapId;
		}

		public MapData GetMapData(string mapId)
		{
			return string.IsNullOrEmpty(mapId) ? null : Singleton<DataManagerImpl>.instance.GetMapData(mapId);
		}

		public List<MapLevelData> GetAllMapLevels(string mapId)
		{
			MapData map = GetMapData(mapId);
			return map != null ? map.levels : null;
		}

		public MapLevelData GetMapLevel(string mapId, string levelId)
		{
			List<MapLevelData> levels = GetAllMapLevels(mapId);
			return levels != null ? levels.Find(l => l != null && l.levelId == levelId) : null;
		}

		public MapLevelData GetFirstLevel(string mapId)
		{
			List<MapLevelData> levels = GetAllMapLevels(mapId);
			return levels != null && levels.Count > 0 ? levels[0] : null;
		}

		public MapLevelData GetLastLevel(string mapId)
		{
			List<MapLevelData> levels = GetAllMapLevels(mapId);
			return levels != null && levels.Count > 0 ? levels[levels.Count - 1] : null;
		}

		/// <summary>
		/// The level after levelId in the map; null after the last one or for a level not in it.
		/// </summary>
		public MapLevelData GetNextLevel(string mapId, string levelId)
		{
			List<MapLevelData> levels = GetAllMapLevels(mapId);
			if (levels == null)
			{
				return null;
			}
			int index = levels.FindIndex(l => l != null && l.levelId == levelId);
			return index >= 0 && index + 1 < levels.Count ? levels[index + 1] : null;
		}

		/// <summary>
		/// As GetNextLevel; with no level yet, the map's first.
		/// </summary>
		public MapLevelData GetDefaultMapNextLevel(string mapId, string levelId)
		{
			return string.IsNullOrEmpty(levelId) ? GetFirstLevel(mapId) : GetNextLevel(mapId, levelId);
		}

		public MapLevelData GetExtraMapNextLevel(string mapId, string levelId)
		{
			return GetNextLevel(mapId, levelId);
		}

		public MapPlaceData GetMapLevelPlace(string mapId, string levelId)
		{
			MapData map = GetMapData(mapId);
			MapLevelData level = GetMapLevel(mapId, levelId);
			if (map == null || map.places == null || level == null)
			{
				return null;
			}
			return map.places.Find(p => p != null && p.placeId == level.placeId);
		}
	}
}
