/*
 * Implements IPhysicsService on top of Unity's Physics queries. It converts each RaycastHit into a
 * PhysicsRaycastHit that carries the hit point, the normal and the view controller of the entity
 * owning the hit GameObject. Entities are recovered from GameObjects through their Entitas
 * EntityLink. On a miss, RayCast and SphereCast return null, SphereCastAll returns an empty list
 * and OverlapSphere returns null.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    public class UnityPhysicsService : IPhysicsService
    {

        #region Methods

        public PhysicsRaycastHit RayCast(Vector3 origin, Vector3 direction, float distance, int layers)
        {
            PhysicsRaycastHit hit = null;

            RaycastHit unityHit;
            // layers is a bitmask; only the first hit along the ray within distance is converted.
            if (Physics.Raycast(origin, direction, out unityHit, distance, layers))
            {
                hit = convertRaycastHit(unityHit);
            }

            return hit;
        }

        public PhysicsRaycastHit SphereCast(Vector3 origin, Vector3 direction, float distance, float radius, int layers)
        {
            PhysicsRaycastHit hit = null;

            RaycastHit unityHit;
            if (Physics.SphereCast(origin, radius, direction, out unityHit, distance, layers))
            {
                hit = convertRaycastHit(unityHit);
            }

            return hit;
        }

        public List<PhysicsRaycastHit> SphereCastAll(Vector3 origin, Vector3 direction, float distance, float radius, int layers)
        {
            List<PhysicsRaycastHit> hitList = new List<PhysicsRaycastHit>();

            RaycastHit[] unityHit = Physics.SphereCastAll(origin, radius, direction, distance, layers);
            if (unityHit != null && unityHit.Length > 0)
            {
                foreach (RaycastHit rh in unityHit)
                {
                    hitList.Add(convertRaycastHit(rh));
                }
            }

            return hitList;
        }

        public Vector3 ScreenToWorldPoint(Vector2 screenPoint)
        {
            // Rays reach only 100 units, so an Input collider farther from the camera yields
            // Vector3.zero.
            const float MAX_PLANE = 100f;
            Vector3 point = Vector3.zero;

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(screenPoint);

            // Only colliders on the layer named Input can be hit.
            LayerMask mask = LayerMask.GetMask(new string[] { "Input" });

            if (Physics.Raycast(ray, out hit, MAX_PLANE, mask))
            {
                // The hit point is slid back along the ray by hit.point.z / ray.direction.z, which
                // lands where the ray crosses z = 0. For example, hit (2,3,5) with direction
                // (0,0,1) gives (2,3,0). A ray with no z component keeps the raw hit point.
                point = hit.point - (ray.direction.z != 0f ? ray.direction * (hit.point.z / ray.direction.z) : Vector3.zero);
            }

            return point;
        }

        public List<IViewController> OverlapSphere(Vector3 position, float radius, int layers)
        {
            // This stays null rather than empty when nothing overlaps. Colliders without a linked
            // entity or a view are left out of the list.
            List<IViewController> resultList = null;

            Collider[] colliders = Physics.OverlapSphere(position, radius, layers);
            if (colliders != null && colliders.Length > 0)
            {
                resultList = new List<IViewController>();
                foreach (Collider collider in colliders)
                {
                    if (collider != null && collider.gameObject != null)
                    {
                        GameEntity e = getEntityFromGameObject(collider.gameObject);
                        if (e != null && e.hasView && e.view.instance != null)
                        {
                            resultList.Add(e.view.instance);
                        }
                    }
                }
            }

            return resultList;
        }

        #endregion

        #region Utils
        protected GameEntity getEntityFromGameObject(GameObject go)
		{
			GameEntity e = null;

			if (go != null && go.GetEntityLink() != null)
			{
				// The cast expects the linked entity to belong to the game context.
				e = (GameEntity)go.GetEntityLink().entity;
			}

			return e;
		}

		protected IViewController getRaycastHitViewController(RaycastHit hit)
		{
			// get the gameentity from the gameobject
			IViewController viewController = null;
			// hit.transform is the Rigidbody's object when the collider has one, otherwise the
			// collider's own object.
			GameEntity hitEntity = getEntityFromGameObject(hit.transform.gameObject);
			if (hitEntity != null)
			{
                if (hitEntity.hasView)
                {
				    // The view stays null when the entity has no View, so a converted hit can
				    // carry no view.
				    viewController = hitEntity.view.instance;
                }
			}

			return viewController;
		}

		protected PhysicsRaycastHit convertRaycastHit(RaycastHit hit)
		{
			// fill the raycast hit data object
			return new PhysicsRaycastHit
            {
                view = getRaycastHitViewController(hit),
                normal = hit.normal,
                point = hit.point
            };
		}
        #endregion
    }
}
