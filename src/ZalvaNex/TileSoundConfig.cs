/*
 * Wraps one TileSoundConfig row and exposes its ten trigger columns as read-only string
 * properties. Each getter reads the raw value by its TileSoundConfigSchema field name and passes
 * it through Convert.ChangeType to string on every access.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileSoundConfig : RowBase
    {
        private GameDB m_gameDB;
    
        public TileSoundConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// Because string is a reference type, Convert.ChangeType returns null for a null value
        /// instead of throwing, so an unset trigger reads as null rather than as an empty string.
        /// An IConvertible value such as a number is turned into its string form using the current
        /// culture.
        /// </summary>
        public string attachTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldattachTrigger), typeof(string));
            }

            
        }
        public string bounceTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldbounceTrigger), typeof(string));
            }

            
        }
        public string collectTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldcollectTrigger), typeof(string));
            }

            
        }
        public string damageTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FielddamageTrigger), typeof(string));
            }

            
        }
        public string destroyTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FielddestroyTrigger), typeof(string));
            }

            
        }
        public string detachTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FielddetachTrigger), typeof(string));
            }

            
        }
        public string fallTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldfallTrigger), typeof(string));
            }

            
        }
        public string matchedTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldmatchedTrigger), typeof(string));
            }

            
        }
        /// <summary>
        /// perfectCollectTrigger and collectTrigger are distinct columns read independently, and
        /// neither getter falls back to the other.
        /// </summary>
        public string perfectCollectTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldperfectCollectTrigger), typeof(string));
            }

            
        }
        /// <summary>
        /// wallBounceTrigger is a separate column from bounceTrigger and is read under its own
        /// name.
        /// </summary>
        public string wallBounceTriggerVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TileSoundConfigSchema.FieldwallBounceTrigger), typeof(string));
            }

            
        }
    }
}
