/*
 * Camera state exposed as field of view, aspect and the linked Entitas entity, each settable.
 */
using Entitas;
using UnityEngine;

namespace TelleFen {
    public interface ICameraController
    {
        float FieldOfView { get; set; }
        float Aspect { get; set; }
        IEntity Entity { get; set; }
    }
}
