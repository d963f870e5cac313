/*
 * Input contract with an enable flag, tap and drag handlers, and screen-to-world conversion
 * filtered by an int layers value.
 */
using UnityEngine;

namespace TelleFen
{
    public interface IInputService
    {
        bool Enabled { get; set; }
        void OnTap();
        void OnDrag();
        Vector3 GetWorldPosition(Vector3 screenposition, int layers);
    }
}
