/*
 * Maps are parsed on first request and cached by id in maps, and LoadData empties the cache so the
 * next request reads the files again. Each parsed Map flattens all its places into one level list
 * in file order. It also indexes the place and the difficulty by level id, and every public lookup
 * reads from these.
 */
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Maps: the file a Map row names lists the map's places in order, each with its levels in play
	/// order and their difficulty: { "places": [ { "placeId": "...", "levels": [ { "levelId": "...",
	/// "difficulty": 0 } ] } ] }.
	/// </summary>
	public class MapManagerImpl : Manager
	{
		public const string MAP_DEFAULT_ID = "MapDefault";

		public static MapManagerImpl instance { get { return Singleton<MapManagerImpl>.instance; } }
		public static MapManagerImpl Instance { get { return instance; } }

		/// <summary>
		/// Shapes of the JSON map file, which Newtonsoft fills by matching field names.
		/// </summary>
		protected class MapFile { public List<MapFilePlace> places; }
		protected class MapFilePlace { public string placeId; public List<MapFileLevel> levels; }
		protected class MapFileLevel { public string levelId; public int difficulty; }

		/// <summary>
		/// levels runs across all places in order, while places and difficulties are keyed by
		/// levelId; a level listed twice appears twice in levels but keeps only its last place and
		/// difficulty.
		/// </summary>
		protected class Map
		{
			public List<MapLevelData> levels = new List<MapLevelData>();
			public Dictionary<string, MapPlaceData> places = new Dictionary<string, MapPlaceData>();
			public Dictionary<string, int> difficulties = new Dictionary<string, int>();
		}

		protected Dictionary<string, Map> maps = new Dictionary<string, Map>();

		protected override void LoadData()
		{
			maps.Clear();
		}

		protected Map getMap(string mapId)
		{
			if (string.IsNullOrEmpty(mapId))
			{
				return null;
			}
			Map map;
			if (maps.TryGetValue(mapId, out map))
			{
				return map;
			}

			MapData data = GetMapData(mapId);
			// Missing data, an empty path or a missing resource leaves file null, and then content
			// is null.
			TextAsset file = data != null && !string.IsNullOrEmpty(data.resourcePath) ? Resources.Load<TextAsset>(data.resourcePath) : null;
			MapFile content = file != null ? Newtonsoft.Json.JsonConvert.DeserializeObject<MapFile>(file.text) : null;
			if (content == null)
			{
				Debug.LogWarning("[" + GetType().Name + "] No map file for " + mapId);
			}
			else if (content.places != null)
			{
				map = new Map();
				foreach (MapFilePlace place in content.places)
				{
					MapPlaceData placeData = new MapPlaceData { placeId = place.placeId };
					// A null levels list counts as empty, so such a place adds nothing.
					foreach (MapFileLevel level in place.levels ?? new List<MapFileLevel>())
					{
						map.levels.Add(new MapLevelData { levelId = level.levelId, mapId = mapId });
						// All levels of one place share the same MapPlaceData instance.
						map.places[level.levelId] = placeData;
						map.difficulties[level.levelId] = level.difficulty;
					}
				}
			}
			// A null result is cached too, so a missing map is not looked up again until LoadData
			// clears the cache.
			maps[mapId] = map;
			return map;
		}

		public string GetCurrentMapId()
		{
			string mapId = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentMapId();
			// A player with no map id falls back to MAP_DEFAULT_ID.
			return string.IsNullOrEmpty(mapId) ? MAP_DEFAULT_ID : mapId;
		}

		public MapData GetMapData(string mapId)
		{
			return string.IsNullOrEmpty(mapId) ? null : Singleton<DataManagerImpl>.instance.GetMapData(mapId);
		}

		public List<MapLevelData> GetAllMapLevels(string mapId)
		{
			Map map = getMap(mapId);
			return map != null ? map.levels : null;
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
			// Example with levels [a, b, c]: for b the result is c; for c it is null; for x, which
			// is not in the list, it is null. The list spans all places, so the next level may be
			// in the next place.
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
			Map map = getMap(mapId);
			MapPlaceData place;
			// levelId is checked for null because Dictionary.TryGetValue throws on a null key.
			return map != null && levelId != null && map.places.TryGetValue(levelId, out place) ? place : null;
		}

		/// <summary>
		/// The level's difficulty in the map; 0 when not in it.
		/// </summary>
		public int GetLevelDifficulty(string mapId, string levelId)
		{
			Map map = getMap(mapId);
			int difficulty;
			// The same null check as above applies, and an unknown level gives 0.
			return map != null && levelId != null && map.difficulties.TryGetValue(levelId, out difficulty) ? difficulty : 0;
		}
	}
}
