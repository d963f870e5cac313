/*
 * Plain data holder for a raycast result: the view that was hit, the surface normal and the hit
 * point.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace TelleFen
{
    public class PhysicsRaycastHit
    {
        public IViewController view;
        public Vector3 normal;
        public Vector3 point;
    }
}
