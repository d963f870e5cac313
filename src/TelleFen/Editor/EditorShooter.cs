/*
 * Editor component for a shooter object. Populate builds the configured aim as a child and records
 * whether the shooter config is usable, as judged by CheckShooterConfiguration from its rules.
 * Clean removes all children.
 */
using UnityEngine;
using Priravex.Common;
using Priravex.Common.Data;

namespace TelleFen.Editor
{
	public class EditorShooter : MonoBehaviour, IEditorGO
	{
		#region Public

		[HideInInspector]
		public bool hasRightConfiguration;

		[HideInInspector]
		public ShooterData Data;
		
		public void Populate()
		{
            // An empty aimId falls back to the "AimDefault" aim.
            GameAim aim = Singleton<ShooterManagerImpl>.instance.GetNewGameAim(!string.IsNullOrEmpty(this.Data.config.aimId) ? this.Data.config.aimId : "AimDefault");
            if (aim != null)
            {
                aim.transform.SetParent(this.transform);

                EditorAim eA = aim.GetComponent<EditorAim>();
                if (eA != null)
                {
                    eA.Populate();
                    this.Data.config.aimId = eA.Id;
                }
            }

            this.SetRightConfiguration(this.CheckShooterConfiguration());
        }

		public void Populate<T>(T data) where T : DBData
		{
			// Only an exact ShooterData type argument is accepted. Any other type only logs a
			// warning and leaves Data unchanged.
			if (typeof(T).Equals(typeof(ShooterData)))
			{
				this.Data = (object)data as ShooterData;
				this.Populate();
			}
			else
			{
				Debug.LogWarning("[" + this.GetType().Name + "] Incorrect type to populate");
			}
		}

		public void Clean()
		{
            if (this.transform.childCount > 0)
            {
                // The count is read once and child 0 is destroyed on each pass. DestroyImmediate
                // detaches it at once, so the next child moves to index 0.
                for (int i = 0, count = this.transform.childCount; i < count; ++i)
                {
                    DestroyImmediate(this.transform.GetChild(0).gameObject);
                }
            }
        }

		public ShooterConfig GetShooterConfig ()
		{
			if (this.Data != null && this.Data.config != null) 
			{
				return Data.config;
			}
			else 
			{
				Debug.LogWarning("[" + this.GetType().Name + "] NULL shooter data");
			}
			return null;
		}
		
        /// <summary>
        /// The config is valid only when it has at least one rule, every rule lists tile colours
        /// and tile types, and at least one rule has a maxOccurrences of -1. For example, rules
        /// with limits 3 and -1 pass, while limits 3 and 5 fail.
        /// </summary>
        public bool CheckShooterConfiguration()
        {
            if (this.Data.config.rules == null || this.Data.config.rules.Count <= 0) 
            {
                return false;
            }

            bool infinite = false;

            if (this.Data.config.rules != null && this.Data.config.rules.Count > 0)
            {
                foreach (var item in this.Data.config.rules)
                {
                    if (item.tileColors == null || item.tileColors.Count <= 0 || item.tileTypes == null || item.tileTypes.Count <= 0)
                    {
                        return false;
                    }
                    
                    if (item.maxOccurrences == -1)
                    {
                        infinite = true;
                    }
                }
            }
          
            return infinite;
        }

        public void SetRightConfiguration(bool value)
        {
            this.hasRightConfiguration = value;
        }

        #endregion
    }
}
