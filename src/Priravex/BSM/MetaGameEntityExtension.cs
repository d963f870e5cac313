/*
 * Extension methods that set a MetaGameEntity component whether or not the entity already has it:
 * each checks the matching has-flag and calls Replace when the component is present and Add
 * otherwise, so callers never track which components exist. Parenting and layer changes are routed
 * through the view instance of an entity, and direction is normalized before it is stored.
 */
using TelleFen;
using Priravex.Common;
using UnityEngine;

namespace Priravex.BSM
{
    public static class MetaGameEntityExtension
    {
        public static void SetParentEntity(this MetaGameEntity entity, MetaGameEntity parentEntity)
        {
            // A null parent does not remove the Parent component; it stores a null view controller
            // as the parent.
            if (parentEntity == null)
            {
                entity.SetParent((IViewController)null);
            }
            else if (parentEntity != null && parentEntity.hasView && parentEntity.view.instance != null)
            {
                entity.SetParent(parentEntity.view.instance);
            }
        }

        public static void SetParent(this MetaGameEntity entity, IViewController viewController)
        {
            // Entitas throws if Add is called for a component the entity already has, hence the
            // has-check before choosing Replace or Add.
            if (entity.hasParent)
            {
                entity.ReplaceParent(viewController);
            }
            else
            {
                entity.AddParent(viewController);
            }
        }

        public static void AttachTo(this MetaGameEntity entity, MetaGameEntity docker)
        {
            // A null entity or null docker makes the call do nothing.
            if (entity != null && docker != null)
            {
                if (entity.hasAttached)
                {
                    entity.ReplaceAttached(docker);
                }
                else
                {
                    entity.AddAttached(docker);
                }
            }
        }

        public static void ChangeLayerTo(this MetaGameEntity entity, string layer)
        {
            // Entities without a live view and null or empty layer names are ignored.
            if (entity.hasView && entity.view.instance != null && !string.IsNullOrEmpty(layer))
            {
                entity.view.instance.ChangeLayer(layer);
            }
        }
        public static void ChangeVelocity(this MetaGameEntity entity, float velocity)
        {
            if (entity.hasVelocity)
            {
                entity.ReplaceVelocity(velocity);
            }
            else
            {
                entity.AddVelocity(velocity);
            }
        }

        public static void ChangeDirection(this MetaGameEntity entity, Vector3 direction)
        {
            // The stored direction is always unit length: (3, 0, 4) is stored as (0.6, 0, 0.8);
            // Unity returns a zero vector for a near-zero input, so a zero direction stays zero.
            if (entity.hasDirection)
            {
                entity.ReplaceDirection(direction.normalized);
            }
            else
            {
                entity.AddDirection(direction.normalized);
            }
        }

        public static void ChangePosition(this MetaGameEntity entity, Vector3 position)
        {
            if (entity.hasPosition)
            {
                entity.ReplacePosition(position);
            }
            else
            {
                entity.AddPosition(position);
            }
        }


        public static void ChangeItemState(this MetaGameEntity entity, PlayerItemState state)
        {
            if (entity.hasItemState)
            {
                entity.ReplaceItemState(state);
            }
            else
            {
                entity.AddItemState(state);
            }
        }
    }
}
