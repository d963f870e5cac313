/*
 * Manager that owns the shooter and aim factories and exposes creation and data lookups for
 * shooters and aims. LoadControllers fills each factory field from the object's hierarchy, adding
 * a new component when none is found. InitControllers then initialises the aim factory, followed
 * by the shooter factory. Data lookups go to the data manager singleton, and each creation method
 * returns null when its factory is missing.
 */
using Priravex.Common;
using UnityEngine;

namespace TelleFen
{
	public class ShooterManagerImpl : Priravex.Common.Manager
	{
        /// <summary>
        /// Static shortcut to the Singleton&lt;ShooterManagerImpl&gt; instance.
        /// </summary>
        public static ShooterManagerImpl instance { get { return Singleton<ShooterManagerImpl>.instance; } }
        #region public fields

        public ShooterFactory shooterFactory;
        public AimFactory aimFactory;

        #endregion


        #region protected methods
        
        protected override void LoadData()
		{

		}

		protected override void LoadControllers()
		{
            // An already assigned factory is kept. Otherwise the hierarchy is searched, and a
            // component is added as a last resort.
            if (shooterFactory == null)
            {
                shooterFactory = GameObjectUtils.GetComponentInHierarchy<ShooterFactory>(this.gameObject, true, false);
                if (shooterFactory == null)
                {
                    shooterFactory = this.gameObject.AddComponent<ShooterFactory>();
                }
            }

            if (aimFactory == null)
            {
                aimFactory = GameObjectUtils.GetComponentInHierarchy<AimFactory>(this.gameObject, true, false);
                if (aimFactory == null)
                {
                    aimFactory = this.gameObject.AddComponent<AimFactory>();
                }
            }
        }

		protected override void InitControllers()
		{
            // A factory that is still null here was never found or added; this is logged as an
            // error rather than thrown.
            if (this.aimFactory != null)
            {
                this.aimFactory.Init(true);
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find AimFactory");
            }

            if (this.shooterFactory != null)
            {
                this.shooterFactory.Init(true);
            }
            else
            {
                Debug.LogError("[" + this.GetType().Name + "] Unable to find ShooterFactory");
            }
        }

        #endregion


        #region public methods

        public ShooterData GetShooterData(string id)
        {
            return Singleton<DataManagerImpl>.instance.GetShooterData(id);
        }

        public AimData GetAimData(string id)
        {
            return Singleton<DataManagerImpl>.instance.GetAimData(id);
        }

        public GameShooter GetNewGameShooter(string id)
        {
            return shooterFactory != null ? shooterFactory.CreateGameObject(id) : null;
        }

        public GameShooter GetNewGameShooter(ShooterData shooterData)
        {
            return shooterFactory != null ? shooterFactory.CreateGameObject(shooterData) : null;
        }

        /// <summary>
        /// The level's shooter id decides which prefab is used, since the factory is called without
        /// a game object.
        /// </summary>
        public GameEntity GetNewGameShooterEntity(ShooterConfig config, Vector3 position, int moves)
        {
            return shooterFactory != null ? shooterFactory.CreateGameEntity(config, position, moves) : null;
        }

        public GameAim GetNewGameAim(string id)
        {
           return aimFactory != null ? aimFactory.CreateGameObject(id) : null;
        }

        public GameEntity GetNewGameAimEntity(string id)
        {
            // The entity comes from the shooter service through the aim factory, not from the aim
            // prefab.
            return aimFactory != null ? aimFactory.CreateNewGameEntity(id) : null;
        }

        public GameAim GetNewGameAim(AimData aimData)
        {
            return aimFactory != null ? aimFactory.CreateGameObject(aimData) : null;
        }

		public ShooterConfig GetCurrentLevelShooterConfig()
		{
			ShooterConfig retValue = null;

			// Returns null when the level manager has no current level JSON.
			LevelJson json = Singleton<LevelManagerImpl>.instance.GetCurrentLevelJson ();
			if (json != null) 
			{
				retValue = json.shooterConfig;
			}
			return retValue;
		}

        #endregion
    }
}
