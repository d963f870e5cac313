/*
 * Unity component that acts as the view for one metagame entity. Most properties forward to its
 * transform or GameObject. InitializeView stores the contexts and links the GameObject to the
 * entity. Link acts only when the GameObject has no live entity link, so the first linked entity
 * stays. Other methods destroy or reparent the GameObject, search its hierarchy for colliders and
 * game items, and flag the entities of child views as destroyed.
 */
using Entitas;
using Entitas.Unity;
using TelleFen;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.BSM
{
    public class UnityMetaGameViewController : MonoBehaviour, IViewController
    {
        /// <summary>
        /// Link reads the metaGame context from this field, so InitializeView sets it before
        /// linking.
        /// </summary>
        protected Contexts _contexts;
        protected MetaGameEntity _entity;
        /// <summary>
        /// Changed only through IsInitialized; nothing in this class sets it.
        /// </summary>
        protected bool _isInitialized;
        
        public bool IsInitialized {
            get {
                return _isInitialized;
            }
            set {
                _isInitialized = value;
            }
        }

        public Vector3 Position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Vector3 LocalPosition
        {
            get { return transform.localPosition; }
            set { transform.localPosition = value; }
        }

        public Vector3 Scale
        {
            get { return transform.localScale; }
            set { transform.localScale = value; }
        }
        
        public Vector3 Rotation
        {
            get { return transform.rotation.eulerAngles; }
            // The Euler angles round-trip through a quaternion, so reading back can give
            // equivalent but different angles, such as 0 instead of 360.
            set { transform.rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public int Layer {
            get { return transform.gameObject.layer; }
            set { transform.gameObject.layer = value; }
        }

        public bool Active {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }
        
        public IEntity Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                // Setting the entity goes through Link, so it has no effect while the GameObject
                // is already linked.
                Link(value);
            }
        }

        public void ChangeLayer(string layer)
        {
            // An unknown layer name makes NameToLayer return -1.
            gameObject.layer = LayerMask.NameToLayer(layer);
        }

        public void DestroyView()
        {
            Destroy(gameObject);
        }

        public void DelayedDestroy(float delay)
        {
            // The delay is in seconds, as for Unity's Object.Destroy.
            Destroy(gameObject, delay);
        }

        public Collider[] GetCollidersInChildrens()
        {
            return gameObject.GetComponentsInHierarchy<Collider>(true);
        }

        public void InitializeView(Contexts contexts, IEntity entity)
        {
            _contexts = contexts;
            
            Link(entity);
        }

        public virtual void Link(IEntity entity)
        {
            var entityLink = gameObject.GetEntityLink();
            if (entity != null)
            {
                if (entityLink == null || entityLink.entity == null)
                {
                    gameObject.Link(entity, _contexts.metaGame);
                    // The entity must be a MetaGameEntity, or this cast throws.
                    _entity = (MetaGameEntity)entity;
                }
            }
        }

        public void LookAtView(Vector3 point)
        {
            gameObject.transform.LookAt(point);
        }

        /// <summary>
        /// The parent must be a UnityViewController or a UnityMetaGameViewController, or the cast throws.
        /// </summary>
        public void SetViewParent(IViewController parent)
        {
            var metaGameParent = parent as UnityMetaGameViewController;
            gameObject.transform.SetParent(metaGameParent != null
                ? metaGameParent.transform
                : ((UnityViewController)parent).transform);
        }

        public virtual GameItem[] GetGameItems()
        {
            return gameObject.GetComponentsInHierarchy<GameItem>(true);
        }

        public GameStage GetGameStage()
        {
            return gameObject.GetComponent<GameStage>();
        }
        
        public void Unlink()
        {
            gameObject.Unlink();
        }

        public void DeleteInnerComponents()
        {
            // GetComponentsInChildren also returns this GameObject's own controller, so this
            // view's entity is flagged as well.
            IViewController[] components = gameObject.GetComponentsInChildren<IViewController>();
            if (components != null && components.Length > 0)
            {
                foreach (var component in components)
                {
                    // Each controller's entity must be a MetaGameEntity; once flagged destroyed,
                    // DestroySystem removes it.
                    MetaGameEntity entity = (MetaGameEntity)component.Entity;
                    entity.isDestroyed = true;
                }
            }
        }
    }
}
