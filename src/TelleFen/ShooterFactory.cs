/*
 * Builds shooter view objects for the shared factory base from ShooterData and Resources prefabs,
 * and creates shooter entities around them. CreateGameEntity either instantiates the current
 * level's shooter or reuses a given game object. It then makes sure the view and shooter
 * controllers exist and lets the shooter service build the entity from the config.
 */
using UnityEngine;
using UnityEngine.Assertions;
using Priravex.Common;

namespace TelleFen
{
	public class ShooterFactory : Priravex.Common.Factory<GameShooter, ShooterData>
	{
		protected override ShooterData GetGameObjectData(string objectDataId)
		{
			return Singleton<DataManagerImpl>.instance.GetShooterData(objectDataId);
		}

		protected override GameShooter GetPrefab(ShooterData objectData)
		{
			GameShooter prefab = null;
			if (objectData != null && !string.IsNullOrEmpty(objectData.resourcePath)) 
			{
				prefab = Resources.Load<GameShooter>(objectData.resourcePath);
			} 
			else 
			{
				Debug.LogWarning("[" + this.GetType().Name + "] Unable to load stage prefab.");
			}
			return prefab;
		}

		protected override GameShooter InstantiateGameObject(GameShooter prefab, ShooterData objectData)
		{
			GameShooter go = null;
			if (prefab != null)
			{
				go = MonoBehaviour.Instantiate (prefab) as GameShooter;
			}
			return go;
		}

		protected override void SetupGameObject(GameShooter go, ShooterData data)
		{
			if (go != null && data != null)
			{
				// In editor mode, or when debugging outside play mode, the object gets an
				// EditorShooter holding a clone of the data.
				if (editorMode || (debugEnabled && !Application.isPlaying))
				{
                    Editor.EditorShooter editorComponent = go.gameObject.AddComponent<Editor.EditorShooter>();
                    editorComponent.Data = (ShooterData)data.Clone();
                }

				if (go.gameObject.GetComponent<IViewController>() == null)
				{
					go.gameObject.AddComponent<UnityViewController>();
				}

				// UnityShooterController is the default controller when the prefab has none.
				if (go.gameObject.GetComponent<IShooterController> () == null) {
					go.gameObject.AddComponent<UnityShooterController> ();
				}
			}
		}

		public GameEntity CreateGameEntity(ShooterConfig data, Vector3 position, int moves, GameObject go = null)
		{
			GameEntity entity = null;
			GameShooter shooter = null;

			if (go == null) 
			{
				// With no game object given, the shooter id comes from the level entity's config,
				// not from the data argument.
				string shooterId = Contexts.sharedInstance.game.levelEntity.levelConfig.shooterId;
				shooter = CreateGameObject (shooterId);
				go = shooter.gameObject;
			} 
			else 
			{
				shooter = go.GetComponent<GameShooter> ();
				if (shooter == null) 
				{
					shooter = go.AddComponent<GameShooter> ();
				}
			}
				

			// A null config returns null even though a game object may already have been created
			// above.
			if (data != null) 
			{
				IViewController viewController = go.GetComponent<IViewController>();
				IShooterController shooterController = go.GetComponent<IShooterController>();

				// Controllers are checked again because a passed-in game object may lack them.
				if (viewController == null)
				{
					Debug.Log("[" + this.GetType().Name + "] Adding a new IViewController");

					viewController = go.AddComponent<UnityViewController>();
				}

				if(shooterController == null)
				{
					Debug.Log("[" + this.GetType().Name + "] Adding a new IShooterController");

					shooterController = go.AddComponent<UnityShooterController> ();
				}

				entity = Contexts.sharedInstance.game.shooterService.instance.CreateShooter (data, position, moves, viewController, shooterController);
			}
			return entity;
		}
	}
}
