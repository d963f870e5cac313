// Engine stand-in (UI part): UnityEngine.EventSystems -- the event system.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();

        // As in Unity: the first enabled event system; a disabled one takes no input.
        public static EventSystem current => systems.Count > 0 ? systems[0] : null;

        protected virtual void OnEnable() { if (!systems.Contains(this)) systems.Add(this); }
        protected virtual void OnDisable() => systems.Remove(this);

        /// <summary>Whether the pointer (-1 the mouse, else a touch's finger) is over a UI object: a graphic of an active
        /// canvas raycaster takes its point.</summary>
        public bool IsPointerOverGameObject(int pointerId)
        {
            Vector2 point = Input.mousePosition;
            for (int i = 0; i < Input.touchCount; i++) if (Input.GetTouch(i).fingerId == pointerId) point = Input.GetTouch(i).position;
            return Object.FindObjectsOfType<UI.GraphicRaycaster>().Any(r => r.Hits(point));
        }
    }
}
