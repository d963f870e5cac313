/*
 * Extension methods on the meta game context. Each one creates a new entity and returns it without
 * adding any components, so callers must attach whatever components the entity needs.
 */
using UnityEngine;
using UnityEngine.UI;
using Entitas;
using Priravex.Common;

namespace Priravex.BSM
{
	public static class NPCMetaGameContextExtension
    {
        public static MetaGameEntity CreateNPCEntity(this MetaGameContext context)
        {
            MetaGameEntity entity = context.CreateEntity();
           
            return entity;
        }
        public static MetaGameEntity InitializeNPC(this MetaGameContext context)
        {
            MetaGameEntity entity = context.CreateEntity();
         
            return entity;
        }

        public static MetaGameEntity CreateNPCMovement(this MetaGameContext context, Vector3 target, float velocity)
        {
            MetaGameEntity entity = context.CreateEntity();
            return entity;
        }
    }
}
