/*
 * Game-context component storing a 3D position and a belowShooter flag.
 */
using Entitas;
using UnityEngine;

namespace TelleFen 
{
    [Game]
    public sealed class ShooterAimComponent : IComponent
    {
        public Vector3 position;
		public bool belowShooter;
    }
}
