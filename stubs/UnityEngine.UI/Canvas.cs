// Engine stand-in (UI part): Canvas, a UnityEngine type that belongs to the UI; it keeps the camera it is given.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
    }
}
