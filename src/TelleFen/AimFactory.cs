/*
 * Builds aim view objects for the shared factory base. It looks up AimData by id, loads the prefab
 * from the data's Resources path, instantiates it and adds the components the view needs.
 * CreateNewGameEntity hands entity creation to the shooter service instead.
 */
using UnityEngine;
using UnityEngine.Assertions;
using Priravex.Common;

namespace TelleFen
{
	public class AimFactory : Priravex.Common.Factory<GameAim, AimData>
	{
		protected override AimData GetGameObjectData(string objectDataId)
		{
			return Singleton<DataManagerImpl>.instance.GetAimData(objectDataId);
		}

		protected override GameAim GetPrefab(AimData objectData)
		{
			GameAim prefab = null;
			// A null data object or an empty path gives a null prefab, which InstantiateGameObject
			// then turns into a null instance.
			if (objectData != null && !string.IsNullOrEmpty(objectData.resourcePath)) 
			{
				prefab = Resources.Load<GameAim>(objectData.resourcePath);
			} 
			else 
			{
				Debug.LogWarning("[" + this.GetType().Name + "] Unable to load stage prefab.");
			}
			return prefab;
		}

		protected override GameAim InstantiateGameObject(GameAim prefab, AimData objectData)
		{
			GameAim go = null;
			if (prefab != null)
			{
				go = MonoBehaviour.Instantiate (prefab) as GameAim;
			}
			return go;
		}

		protected override void SetupGameObject(GameAim go, AimData data)
		{
			if (go != null && data != null)
			{
				// The editor component receives data.Clone() rather than the data object passed
				// in.
				if (editorMode || (debugEnabled && !Application.isPlaying))
				{
					Editor.EditorAim editorComponent = go.gameObject.AddComponent<Editor.EditorAim> ();
					editorComponent.Data = (AimData)data.Clone ();
					editorComponent.Id = data.id;
				}

				if (go.gameObject.GetComponent<IViewController> () == null) 
				{
					go.gameObject.AddComponent<UnityViewController> ();
				}
			}
		}

		public GameEntity CreateNewGameEntity(string aimId){
			return Contexts.sharedInstance.game.shooterService.instance.CreateAim (aimId);
		}
	}
}
