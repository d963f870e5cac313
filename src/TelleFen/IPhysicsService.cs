/*
 * Physics queries taking an int layers value. Single ray and sphere casts return a
 * PhysicsRaycastHit, and a sphere cast can return all hits. An overlap returns view controllers,
 * and a call converts a screen point to the world.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public interface IPhysicsService
    {
        PhysicsRaycastHit RayCast(Vector3 origin, Vector3 direction, float distance, int layers);
        PhysicsRaycastHit SphereCast(Vector3 origin, Vector3 direction, float distance, float radius, int layers);
        List<PhysicsRaycastHit> SphereCastAll(Vector3 origin, Vector3 direction, float distance, float radius, int layers);
        List<IViewController> OverlapSphere(Vector3 position, float radius, int layers);
        Vector3 ScreenToWorldPoint(Vector2 screenPoint);
    }
}
