/*
 * Exposes a GameObject's Rigidbody and Collider through IPhysicsController. Game code uses it to
 * pause bodies, toggle gravity and collision, change layer and apply forces. Both components are
 * fetched on first use through properties and cached in protected fields. Each operation does
 * nothing when its component is absent. IEntity, IsCollidable and IsLanded are plain stored
 * properties that this class never reads.
 */
using UnityEngine;
using Entitas;

namespace TelleFen
{
    public class UnityPhysicsController : MonoBehaviour, IPhysicsController 
    {
        public Entitas.Entity IEntity { get; set; }
        public bool IsCollidable { get; set; }
        public bool IsLanded { get; set; }

        public Rigidbody Rigidbody {
            get {
                // GetComponent runs again on each access until a Rigidbody is found.
                if (_rigidBody == null)
                {
                    _rigidBody = gameObject.GetComponent<Rigidbody>();
                }
                return _rigidBody;
            }
        }

        public Collider Collider {
            get {
                if (_collider == null)
                {
                    _collider = gameObject.GetComponent<Collider>();
                }
                return _collider;
            }
        }
        protected Rigidbody _rigidBody = null;
        protected Collider  _collider = null;

        public void Pause(bool pause) 
        {
            if (Rigidbody != null) 
            {
                // Pausing zeroes the velocity and makes the body kinematic with rotation frozen,
                // so it stops and forces no longer move it. Unpausing restores dynamics but not
                // the velocity that was cleared.
                if (pause) {Rigidbody.velocity = Vector3.zero;}

                Rigidbody.freezeRotation = pause; 
                Rigidbody.isKinematic = pause;
            }
        }

        public void ActivatePhysics(bool activate) 
        {
            if (Rigidbody != null)
            {
                // Has the same effect as UseGravity.
                Rigidbody.useGravity = activate;
            }
        }

        public void ChangeLayer(string newLayer) 
        {
            int layer = LayerMask.NameToLayer(newLayer);
            
            if (!string.IsNullOrEmpty(newLayer) && gameObject.layer != layer)
            {
                gameObject.layer = layer;
            }
        }

        public void ApplyForce(Vector3 force, ForceMode forceMode) 
        {
            if(Rigidbody != null) 
            {
                // The force mode sets how Unity applies the force, for example ForceMode.Impulse
                // for a single push.
                Rigidbody.AddForce(force, forceMode);
            }
        }

        public void ActivateCollision(bool activate)
        {
            if (Collider != null)
            {
                Collider.enabled = activate;
            }
        }

        public void UseGravity(bool activate)
        {
            if (Rigidbody != null)
            {
                Rigidbody.useGravity = activate;
            }
        }

        private void Update() {
        }
    }
}
