/*
 * Unity-side view for a game entity. It exposes the GameObject's transform, layer and active state
 * through IViewController. It ties the GameObject to its entity with an Entitas EntityLink. Link
 * reads _contexts, so it expects InitializeView to have stored the contexts first.
 * DeleteInnerComponents flags the entities of child views as Destroyed, which leads to their views
 * being torn down.
 */
using Entitas;
using Entitas.Unity;
using TelleFen;
using UnityEngine;

namespace TelleFen {
	public class UnityViewController : MonoBehaviour, IViewController
	{
		public bool IsInitialized { get { return _isInitialized; } set { _isInitialized = value; }} 

		public Vector3 Position { get { return transform.position; } set { transform.position = value; } }
		public Vector3 LocalPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }
		public Vector3 Scale { get { return transform.localScale; } set { transform.localScale = value; } }
		public Vector3 Rotation { get { return transform.rotation.eulerAngles; } set { transform.rotation = Quaternion.Euler(value.x, value.y, value.z); } }

		public int Layer { get { return gameObject.layer; } set { gameObject.layer = value; } }

		/// <summary>
		/// Setting Entity only links; it never clears or replaces an existing link.
		/// </summary>
		public IEntity Entity { get { return _entity; } set { Link(value); } }

		public bool Active { get { return gameObject.activeSelf; } set { gameObject.SetActive(value); } }

        protected Contexts _contexts = null;
        protected GameEntity _entity = null;
        protected bool _isInitialized = false;

        public void ChangeLayer(string layer) 
        {   
            // The layer is applied to every active descendant GameObject, once for each component
            // it carries.
            Layer = LayerMask.NameToLayer( layer );
			Component[] comps = gameObject.GetComponentsInChildren<Component>();
			foreach (Component comp in comps)
				comp.transform.gameObject.layer = Layer;
		}

        public void DestroyView()
		{
			if(gameObject != null) 
			{
				Destroy(gameObject);
			}
		}

        public void DelayedDestroy(float delay)
		{
			if (gameObject != null)
			{
				Destroy(gameObject, delay);
			}
		}

        public virtual Priravex.BSM.GameItem[] GetGameItems()
		{
			return gameObject.GetComponentsInHierarchy<Priravex.BSM.GameItem>(true);
		}

        public GameStage GetGameStage()
		{
			return gameObject.GetComponent<GameStage>();
		}

        public virtual void InitializeView(Contexts contexts, IEntity entity)
		{
			// The guard means a second call neither relinks nor overwrites the stored contexts.
			if (!IsInitialized) {
				_contexts = contexts;
				Link(entity);
				IsInitialized = true;
			}
		}

		public virtual void Link(IEntity entity)
		{
			EntityLink link = gameObject.GetEntityLink();
			// Links only when no entity is linked yet, so a GameObject that is already linked
			// keeps its entity.
			if (entity != null && (link == null || link.entity == null) )
			{
				if(gameObject != null)
				{
					gameObject.Link(entity, _contexts.game);
				}
				else 
				{
					Debug.LogWarning("[" + GetType().Name + "] Unable to link entity to a null gameobject. " + entity);
				}

				// The entity is cast to GameEntity, so only game-context entities are accepted.
				this._entity = (GameEntity)entity;
			}
		}

		public void LookAtView(Vector3 point)
		{
			transform.LookAt(point);
		}

		public void SetViewParent(IViewController parent)
		{
			transform.SetParent(parent != null ? ((UnityViewController)parent).transform : null);
		}

		public void Unlink()
		{
			if(gameObject != null && gameObject.GetEntityLink() != null)
			{
				gameObject.Unlink();
			}
			// After unlinking, the EntityLink component is destroyed as well, so none stays on the
			// GameObject.
			Destroy(GetComponent<Entitas.Unity.EntityLink>());
		}

        public void DeleteInnerComponents()
        {
			// GetComponentsInChildren also returns this object's own controller, so its entity is
			// flagged too. RemoveViewSystem then tears each flagged view down.
			IViewController[] viewControllers = gameObject.GetComponentsInChildren<IViewController>();
			if (viewControllers != null && viewControllers.Length > 0)
			{
				foreach (var v in viewControllers)
				{
					GameEntity e = (GameEntity) v.Entity;
					e.isDestroyed = true;
				}
			}
        }
	}
}
