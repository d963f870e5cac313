/*
 * Game-context component holding a list of 3D path points, a target cell, an int index and a
 * detection offset.
 */
using UnityEngine;
using System.Collections.Generic;
using Entitas;

namespace TelleFen 
{
    [Game]
    public sealed class ShooterTilePathComponent : IComponent
    {
        public List<Vector3> paths;
        public GameEntity targetCell;
        public int index;
		public float detectOffset;
    }
}
