/*
 * Editor tile that, after populating, makes sure its tile data has a shape with at least one
 * offset, defaulting to a single zero offset.
 */
using Priravex.Common.Data;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen.Editor
{
	public class EditorTile : DBGameObject<TileData>
	{
		public override void Populate()
		{
			base.Populate();

			if (this.Data != null)
			{
				if (this.Data.shape == null || this.Data.shape.offsets == null || this.Data.shape.offsets.Count <= 0)
				{
					this.Data.shape = new ShapeData();
					this.Data.shape.offsets = new List<Vector2> { Vector2.zero };
				}
			}
		}
	}
}
