/*
 * On every Execute, drains the static pending list that CollisionDetector fills and resolves both
 * objects of each contact to game entities through their entity links. Each matched pair then
 * replaces the Collision component on the detecting entity.
 */
using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Each physics step turns the contacts the detectors kept into Collision components on the
    /// entities of both objects.
    /// </summary>
    public sealed class CollisionProcessSystem : IExecuteSystem
    {
        public CollisionProcessSystem(Contexts contexts)
        {
        }

        public void Execute()
        {
            if (CollisionDetector.pending.Count == 0)
            {
                return;
            }
            // The shared list is copied and then cleared before processing, so contacts added
            // afterwards wait for the next call.
            var contacts = CollisionDetector.pending.ToArray();
            CollisionDetector.pending.Clear();
            long timestamp = DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
            foreach (var contact in contacts)
            {
                // Either object may have been destroyed since the contact, and Unity's overloaded
                // null check reports destroyed objects as null.
                if (contact.Key == null || contact.Value == null)
                {
                    continue;
                }
                var self = entityOf(contact.Key);
                var other = entityOf(contact.Value.gameObject);
                if (self != null && other != null && !self.isDestroyed)
                {
                    Vector3 point = contact.Value.transform.position;
                    // Replace keeps only the last contact per entity in a call. The normal points
                    // from the other collider toward this object, and the timestamp is wall-clock
                    // milliseconds.
                    self.ReplaceCollision(other, point, (contact.Key.transform.position - point).normalized, timestamp, false);
                }
            }
        }

        static GameEntity entityOf(GameObject go)
        {
            // Gives null when the object has no EntityLink or its entity is not a GameEntity.
            var link = go.GetEntityLink();
            return link != null ? link.entity as GameEntity : null;
        }
    }
}
