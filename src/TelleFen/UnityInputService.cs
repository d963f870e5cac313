using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Turns screen positions into world positions on the "Input" layer's colliders (or the
    /// board plane z = 0 when nothing is hit).
    /// </summary>
    public class UnityInputService : IInputService
    {
        public bool Enabled { get; set; } = true;

        public void OnTap()
        {
        }

        public void OnDrag()
        {
        }

        public Vector3 GetWorldPosition(Vector3 screenposition, int layers)
        {
            Camera camera = Camera.main;
            if (camera == null)
            {
                return screenposition;
            }
            Ray ray = camera.ScreenPointToRay(screenposition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity, layers))
            {
                return hit.point;
            }
            float t = Mathf.Approximately(ray.direction.z, 0f) ? 0f : -ray.origin.z / ray.direction.z;
            return ray.origin + ray.direction * t;
        }
    }
}
