// Engine stand-in (UI part): Canvas, a UnityEngine type that belongs to the UI; no scene here gives it a camera.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; }
    }
}
