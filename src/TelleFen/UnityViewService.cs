/*
 * Loads a prefab from Resources by name and instantiates it. When the instance carries an
 * IViewController, that view is initialized with the given contexts and entity. Every instance is
 * parented under one container GameObject created with the service. The returned controller is
 * null when the prefab is missing or has no IViewController.
 */
using Entitas;
using UnityEngine;

namespace TelleFen
{
	/// Implements IViewService for Unity
	public class UnityViewService : IViewService
	{
        private readonly GameObject _viewContainer = new GameObject("_views");
        public UnityViewService() { }

		public IViewController LoadAsset(Contexts contexts, IEntity entity, string assetName)
        {
            GameObject prefab = Resources.Load<GameObject>(assetName);
            if (prefab == null)
            {
                return null;
            }

            GameObject go = GameObject.Instantiate(prefab);
            if (go == null)
            {
                return null;
            }   

            IViewController result = go.GetComponent<IViewController>();
			if (result != null)
			{
				result.InitializeView(contexts, entity);
			}

			go.gameObject.transform.SetParent(_viewContainer.transform);

            return result;
        }
	}
}
