/*
 * Holds the power-up factory and answers power-up data queries for the rest of the game. Data
 * lookups go to DataManager: by id directly, and by tile id or type through a linear scan of all
 * power-ups. Sprites come from SpriteProvider through the data's thumbnail names. LoadControllers
 * finds or creates the factory that InitControllers initialises and that GetNewGamePowerUp uses.
 */
using UnityEngine;
using Priravex.Common;
using System.Collections.Generic;
using Priravex.BSM;

namespace TelleFen {

    /// <summary>
    /// PowerUp manager. 
    /// </summary>
    public class PowerUpManagerImpl : Manager
    {
        /// <summary>
        /// The power up controller.
        /// </summary>
        public PowerUpFactory powerUpFactory;

        /// <summary>
        /// Load Data
        /// </summary>
        protected override void LoadData()
        {
                
        }

        /// <summary>
        /// Load manager controllers.
        /// </summary>
        protected override void LoadControllers()
        {
            // A factory assigned beforehand is kept; otherwise one is searched for in this
            // object's hierarchy and, failing that, added to this object.
            if (powerUpFactory == null) {
                powerUpFactory = GameObjectUtils.GetComponentInHierarchy<PowerUpFactory>(gameObject, true, false);
                if (powerUpFactory == null) {
                    powerUpFactory = gameObject.AddComponent<PowerUpFactory>();
                }
            }
        }

        /// <summary>
        /// Initializes the controllers
        /// </summary>
        protected override void InitControllers() {

            // If powerUpFactory is still null at this point, only an error is logged, and the
            // GetNewGamePowerUp overloads then return null.
            if (powerUpFactory != null) {
                powerUpFactory.Init(true);
            }
            else
            {
                Debug.LogError("[" + GetType().Name + "] Unable to find PowerUpFactory");
            }
        }
            
        public PowerUpData GetPowerUpData(string id) {
            return DataManager.instance.GetPowerUpData(id);
        }

        public List<PowerUpData> GetAllPowerUpData() {
            return DataManager.instance.GetPowerUps();
        }

        /// <summary>
        /// Returns the first power-up whose tileId equals tileId in list order, or null when there
        /// is no match or the list is null or empty.
        /// </summary>
        public PowerUpData GetPowerUpDataByTile(string tileId) {
            PowerUpData data = null;

            List<PowerUpData> powerUpList = GetAllPowerUpData();
            if (powerUpList != null && powerUpList.Count > 0) {
                foreach (PowerUpData powerUpData in powerUpList) {
                    if (powerUpData.tileId.Equals(tileId)) {
                        data = powerUpData;
                        break;
                    }
                }
            }

            return data;
        }

        /// <summary>
        /// Same scan as GetPowerUpDataByTile, matching on type; with two power-ups of one type, the
        /// first listed wins.
        /// </summary>
        public PowerUpData GetPowerUpDataByType(PowerUpType type) {
            PowerUpData data = null;

            List<PowerUpData> powerUpList = GetAllPowerUpData();
            if (powerUpList != null && powerUpList.Count > 0) {
                foreach (PowerUpData powerUpData in powerUpList) {
                    if (powerUpData.type == type) {
                        data = powerUpData;
                        break;
                    }
                }
            }

            return data;
        }

        public RechargablePowerUpData GetRechargablePowerUpData(string id) {
            return DataManager.instance.GetRechargablePowerUpData(id);
        }

        /// <summary>
        /// Returns null when no factory is set.
        /// </summary>
        public GamePowerUp GetNewGamePowerUp(string powerUpId) {
            return powerUpFactory != null ? powerUpFactory.CreateGameObject(powerUpId) : null;
        }

        public GamePowerUp GetNewGamePowerUp(PowerUpData powerUpData) {
            return powerUpFactory != null ? powerUpFactory.CreateGameObject(powerUpData) : null;
        }

        /// <summary>
        /// Returns null when the data or its thumbnail name is missing.
        /// </summary>
        public Sprite GetPowerUpSprite(string id) {
            Sprite sprite = null;

            PowerUpData data = GetPowerUpData(id);
            if (data != null && data.thumbnail != null) {
                sprite = SpriteProvider.instance.GetThumbnail(data.thumbnail);
            }

            return sprite;
        }

        /// <summary>
        /// Same as GetPowerUpSprite, using the locked thumbnail name.
        /// </summary>
        public Sprite GetPowerUpLockedSprite(string id) {
            Sprite sprite = null;

            PowerUpData data = GetPowerUpData(id);
            if (data != null && data.lockedThumbnail != null) {
                sprite = SpriteProvider.instance.GetThumbnail(data.lockedThumbnail);
            }

            return sprite;
        }
    }
}
