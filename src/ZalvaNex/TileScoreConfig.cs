/*
 * Wraps one row of the TileScoreConfig table and exposes each of its 13 columns as a read-only
 * float property. Every getter fetches the raw value with the inherited GetValue under the
 * matching TileScoreConfigSchema field name and converts it with Convert.ChangeType. Nothing is
 * cached, so each read goes back to the row.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileScoreConfig : RowBase
    {
        /// <summary>
        /// This is held for resolving references into other tables, as Tip does with its ID
        /// columns. Every column here is FLOAT, so the getters in this class read only their own
        /// row.
        /// </summary>
        private GameDB m_gameDB;
    
        /// <summary>
        /// Only the key and the database are taken here; this constructor sets no column values.
        /// </summary>
        public TileScoreConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// Convert.ChangeType accepts a boxed double or int as well as a boxed float, whereas a
        /// plain (float) unbox throws on anything but a float. For example, a stored double 2.5
        /// becomes 2.5f, and a string such as "3" is parsed using the current culture. If GetValue
        /// yields null, ChangeType throws InvalidCastException because float is a value type, so an
        /// empty cell does not read as 0.
        /// </summary>
        public float collectMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldcollectMax), typeof(float));
            }

            
        }
        /// <summary>
        /// Each Min/Max pair is read column by column, and no getter checks that the Min value is
        /// at most the Max value.
        /// </summary>
        public float collectMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldcollectMin), typeof(float));
            }

            
        }
        public float destroyedMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FielddestroyedMax), typeof(float));
            }

            
        }
        public float destroyedMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FielddestroyedMin), typeof(float));
            }

            
        }
        public float isolatedMatchedMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldisolatedMatchedMax), typeof(float));
            }

            
        }
        public float isolatedMatchedMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldisolatedMatchedMin), typeof(float));
            }

            
        }
        public float matchedMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldmatchedMax), typeof(float));
            }

            
        }
        public float matchedMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldmatchedMin), typeof(float));
            }

            
        }
        public float partyTimeMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldpartyTimeMax), typeof(float));
            }

            
        }
        public float partyTimeMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldpartyTimeMin), typeof(float));
            }

            
        }
        /// <summary>
        /// scoreBase is the only column here without a Min/Max partner.
        /// </summary>
        public float scoreBaseVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldscoreBase), typeof(float));
            }

            
        }
        public float scoreMultiplierMaxVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldscoreMultiplierMax), typeof(float));
            }

            
        }
        public float scoreMultiplierMinVal
        {
            get
            {
                return (float)System.Convert.ChangeType(GetValue(TileScoreConfigSchema.FieldscoreMultiplierMin), typeof(float));
            }

            
        }
    }
}
