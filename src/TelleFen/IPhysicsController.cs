/*
 * Physics contract for one entity. It has collidable and landed flags, pause, and toggles for
 * physics, collision and gravity. It also changes layer by name and applies forces with a Unity
 * ForceMode.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public interface IPhysicsController
    {
        Entity IEntity { get; set; }
        bool IsCollidable { get; set; }
        bool IsLanded { get; set; }
        void Pause(bool pause);
        void ActivatePhysics(bool activate);
        void ActivateCollision(bool activate);
        void ChangeLayer(string newLayer);
        void ApplyForce(Vector3 force, ForceMode forceMode);
        void UseGravity(bool activate);
    }
}
