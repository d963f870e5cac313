/*
 * Meta game components for NPCs: a data-less tag, a start position for initialization, and a
 * movement target with a velocity.
 */
using UnityEngine;
using Priravex.Common;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Priravex.BSM
{
	[MetaGame]
    public sealed class NPComponent : IComponent {}      
    [MetaGame]
    public sealed class NPCInitializeComponent : IComponent
    {
        public Vector3 position; 
    }
    [MetaGame]
    public sealed class NPCMoveComponent : IComponent
    {
        public Vector3 target; 
        public float velocity; 
    }
}
