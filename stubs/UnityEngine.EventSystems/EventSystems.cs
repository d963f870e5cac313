// Engine stand-in (UI part): UnityEngine.EventSystems -- the event system.
using System.Collections.Generic;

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
    }
}
