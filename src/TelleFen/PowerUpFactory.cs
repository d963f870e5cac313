using UnityEngine;
using Priravex.Common;
using Entitas;
using TelleFen.Editor;

namespace TelleFen {
    /// <summary>
    /// Generación de piezas del juego
    /// </summary>
	public class PowerUpFactory : Factory<GamePowerUp, PowerUpData> {

        /// <summary>
        /// Obtener la información del potenciador especificado.
        /// </summary>
        protected override PowerUpData GetGameObjectData(string objectDataId) {
			// Resolves the id through the data manager singleton. An unknown id yields whatever
			// that lookup returns, and GetPrefab below accepts a null result.
			return Singleton<DataManagerImpl>.instance.GetPowerUpData(objectDataId);
		}

        /// <summary>
        /// Obtenga el prefabricado del potenciador.
        /// </summary>
        protected override GamePowerUp GetPrefab(PowerUpData objectData) {
			var result = default(GamePowerUp);

			// Both null data and an empty resourcePath skip loading, so no Resources lookup is
			// made with a blank path. In that case a warning is logged and null is returned.
			if (objectData != null && !string.IsNullOrEmpty(objectData.resourcePath)) {
				// Resources.Load returns null when nothing of type GamePowerUp exists at the path.
				// Callers must therefore handle a null prefab.
				result = Resources.Load<GamePowerUp>(objectData.resourcePath);
			}
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get board prefab.");
            }

			return result;
		}

        /// <summary>
        /// Crear instancia de un prefabricado específico.
        /// </summary>
        protected override GamePowerUp InstantiateGameObject(GamePowerUp prefab, PowerUpData objectData) {
			var result = default (GamePowerUp);

			// A missing prefab gives a null instance rather than an exception. SetupGameObject
			// receives that null and does nothing.
			if (prefab != null) {
				result = GameObject.Instantiate(prefab);
            }

            return result;
        }

        /// <summary>
        /// Realice la configuración posterior a la creación de un GameObject.
        /// </summary>
        protected override void SetupGameObject(GamePowerUp go, PowerUpData data) {

            if (go != null && data != null) {

                // The editor component is added only in editor or debug mode, so release builds
                // carry no EditorPowerUp.
                if (editorMode || debugEnabled) {
                    var editorTube = go.gameObject.AddComponent<EditorPowerUp>();
                    // A clone is stored, so edits made through the editor component do not change
                    // the shared PowerUpData.
                    editorTube.Data = (PowerUpData)data.Clone();
                    editorTube.Id = data.id;
                }
            }
        }
    }
}
