using System;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A layer's object over a tile or cell; tells the tiles when a layer is destroyed so they
    /// update their shadow.
    /// </summary>
    public class GameLayer : MonoBehaviour
    {
        public static event Action OnDestroyed;

        protected virtual void OnDestroy()
        {
            OnDestroyed?.Invoke();
        }
    }
}
