using System;
using System.Collections.Generic;
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Keeps the trigger contacts of its object until CollisionProcessSystem reads them.
    /// </summary>
    public class CollisionDetector : MonoBehaviour
    {
        public static readonly List<KeyValuePair<GameObject, Collider>> pending = new List<KeyValuePair<GameObject, Collider>>();

        protected virtual void OnTriggerEnter(Collider other)
        {
            pending.Add(new KeyValuePair<GameObject, Collider>(gameObject, other));
        }
    }
}
