/*
 * ScriptableObject asset holding two serializable lists of editor tile entries, plain and
 * multicolor; the constructor creates both lists empty rather than null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen.Editor
{
	/// <summary>
	/// Editor Tile Configuration. Using ScriptableObjects
	/// </summary>
	[System.Serializable]
	public class EditorTileConfigData : ScriptableObject
	{
		public List<EditorTileData> tiles;
		public List<EditorTileMulticolorData> multicolorTiles;

		public EditorTileConfigData()
		{
			tiles = new List<EditorTileData>();
			multicolorTiles = new List<EditorTileMulticolorData>();
		}
	}
}
