/*
 * A Unity view controller for a place: it picks the opening animation state and exposes the
 * place's game items. It also binds a meta game entity to its own GameObject. Start reads the
 * shared Blackboard to choose the animator trigger. Link attaches an entity only when the object
 * has no live link yet.
 */
using Entitas;

namespace Priravex.BSM
{
    using GamelogicDebug = Gamelogic.Extensions.Debug;
    using Entitas.Unity;
    using Gamelogic.Grids2;
    using Gamelogic.Grids2.Internal;
    using UnityEngine;
    public class GamePlace : UnityMetaGameViewController
    {
        public GamePlace() { }

        protected void Start()
        {
            // GetComponentInChildren also searches this GameObject itself, and returns the first
            // Animator it finds. If the place has no Animator, no trigger fires.
            Animator mainAnimController = GetComponentInChildren<Animator>();
            if (mainAnimController != null)
            {
                // A non-empty placeUnlockedId selects "initState" instead of the normal "in" entry
                // trigger. For example, placeUnlockedId "" fires "in", while any other value fires
                // "initState".
                if (!string.IsNullOrEmpty(Blackboard.instance.transientData.meta.placeUnlockedId))
                {
                    mainAnimController.SetTrigger("initState");
                }
                else
                {
                    mainAnimController.SetTrigger("in");
                }
                
            }
        }
        #region UNITY_CONTROLLER
        override public GameItem[] GetGameItems()
        {
            // Unity's default overload skips inactive children, so only active GameItem components
            // are returned, with this object included.
            GameItem[] items = gameObject.GetComponentsInChildren<GameItem>();
            return items;
        }

        public override void Link(IEntity entity)
        {

            EntityLink entityLink = gameObject.GetEntityLink();

            if (entity != null)
            {
                // An existing link that still holds an entity is left untouched, so calling Link
                // twice does not rebind the object. A null entity is ignored without a warning.
                if (entityLink == null || entityLink.entity == null)
                {
                    if (gameObject != null)
                    {
                        gameObject.Link(entity, _contexts.metaGame);
                    }
                    else
                    {
                        Debug.LogWarning("[" + GetType().Name + "] Unable to link entity to a null gameobject. " + entity);
                    }
                }
            }
        }
        
        #endregion
    }
}
