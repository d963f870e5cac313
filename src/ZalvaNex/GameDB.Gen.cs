/*
 * Gives typed access to several tables of game data. Each table has three parts: a static schema
 * class holding the table name, field names and known row keys; a TableBase subclass whose
 * constructor registers field definitions in m_fields and whose methods wrap m_data lookups in
 * typed casts; and a RowBase subclass whose properties read a field by name through GetValue and
 * convert it. A field that refers to another table holds a key string, and a paired property
 * resolves that key through the GameDB given to the row's constructor. For example,
 * Shooter.soundConfigVal looks up the row in ShooterSoundConfigTable, and
 * SpecialOffer.placementsVal looks up each key in SpecialOfferPlacementTable. Every getter reads
 * and converts again on each access; none of them caches a result.
 */
using GameDBHelpers;
using GameDBLibrary;
using System.Linq;
using System.Collections.Generic;
using System;

namespace ZalvaNex
{
    /// <summary>
    /// Holds the name strings the RewardPropability table is built from. The Field* entries name
    /// its thirteen float columns, and the Key* entries name rows.
    /// </summary>
    public static class RewardPropabilitySchema
    {
        /// <summary>
        /// Passed to TableBase as the table's name, and not used for any other purpose in this
        /// file.
        /// </summary>
        public static string TableName = "RewardPropability";
        public static string FielddiamondProbability = "diamondProbability";
        public static string FieldgoldProbability = "goldProbability";
        public static string FieldplatinumProbability = "platinumProbability";
        public static string Fields1Probability = "s1Probability";
        public static string Fields2Probability = "s2Probability";
        public static string Fields3Probability = "s3Probability";
        public static string Fields4Probability = "s4Probability";
        public static string Fields5Probability = "s5Probability";
        public static string Fields6Probability = "s6Probability";
        public static string Fields7Probability = "s7Probability";
        public static string Fields8Probability = "s8Probability";
        public static string FieldsilverProbability = "silverProbability";
        public static string FieldwoodProbability = "woodProbability";
        /// <summary>
        /// Nothing in this file reads these Key* strings. Callers pass them to GetByKey or
        /// TryGetByKey to reach a known row.
        /// </summary>
        public static string KeyOnlyDiamond = "OnlyDiamond";
        public static string KeyOnlyGold = "OnlyGold";
        public static string KeyOnlyPlatinum = "OnlyPlatinum";
        public static string KeyOnlySilver = "OnlySilver";
        public static string KeyOnlyWood = "OnlyWood";
        public static string KeyS1 = "S1";
        public static string KeyS2 = "S2";
        public static string KeyS3 = "S3";
        public static string KeyS4 = "S4";
        public static string KeyS5 = "S5";
        public static string KeyS6 = "S6";
        public static string KeyS7 = "S7";
        public static string KeyS8 = "S8";
        public static string Keytodos = "todos";
    }

    /// <summary>
    /// Typed wrapper over the rows that TableBase keeps in m_data. Its three lookups differ in how
    /// they handle an absent key or a row of the wrong type.
    /// </summary>
    public class RewardPropabilityTable : TableBase
    {
        /// <summary>
        /// Passes KeyType.None and a null fourth argument. ShooterConfigTable is the only table in
        /// this file that passes something else there.
        /// </summary>
        public RewardPropabilityTable(Func<string, RowBase> rowFactory) : base(RewardPropabilitySchema.TableName, KeyType.None, null, rowFactory)
        {
            // Registers all thirteen columns as Float with a false third argument. A repeated
            // field name in this initializer would throw when the table is constructed, because
            // collection initializers call Dictionary.Add.
            m_fields = new Dictionary<string, FieldBase>
            {
                { RewardPropabilitySchema.FielddiamondProbability, new FieldBase(RewardPropabilitySchema.FielddiamondProbability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.FieldgoldProbability, new FieldBase(RewardPropabilitySchema.FieldgoldProbability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.FieldplatinumProbability, new FieldBase(RewardPropabilitySchema.FieldplatinumProbability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields1Probability, new FieldBase(RewardPropabilitySchema.Fields1Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields2Probability, new FieldBase(RewardPropabilitySchema.Fields2Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields3Probability, new FieldBase(RewardPropabilitySchema.Fields3Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields4Probability, new FieldBase(RewardPropabilitySchema.Fields4Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields5Probability, new FieldBase(RewardPropabilitySchema.Fields5Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields6Probability, new FieldBase(RewardPropabilitySchema.Fields6Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields7Probability, new FieldBase(RewardPropabilitySchema.Fields7Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.Fields8Probability, new FieldBase(RewardPropabilitySchema.Fields8Probability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.FieldsilverProbability, new FieldBase(RewardPropabilitySchema.FieldsilverProbability, FieldType.Float, false, null) },
                { RewardPropabilitySchema.FieldwoodProbability, new FieldBase(RewardPropabilitySchema.FieldwoodProbability, FieldType.Float, false, null) },
            };
        }
        /// <summary>
        /// Does not test the key first, so an absent key goes straight to m_data's indexer. A
        /// stored row of another type comes back as null through the as cast instead of throwing.
        /// </summary>
        public RewardPropability GetByKey(string key)
        {
            return m_data[key] as RewardPropability;
        }
        /// <summary>
        /// Returns false with row set to null in two cases: the key is absent, or the stored row is
        /// not a RewardPropability. True therefore guarantees a non-null row.
        /// </summary>
        public bool TryGetByKey(string key, out RewardPropability row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as RewardPropability;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Builds a new dictionary on each call, so later changes to m_data are not reflected in a
        /// result already returned. The hard cast throws InvalidCastException for a stored row of
        /// another type, where GetByKey would return null.
        /// </summary>
        public Dictionary<string, RewardPropability> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (RewardPropability) entry.Value);
        }
    }

    /// <summary>
    /// Row type for the Shape table. Its only field is a list of 2D offsets, exposed as Unity
    /// vectors.
    /// </summary>
    public class Shape : RowBase
    {
        GameDB m_gameDB;
        public Shape(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public List<UnityEngine.Vector2> offsetsVal
        {
            get
            {
                // The stored value must be a List<Object>; otherwise the as cast yields null and
                // Select throws ArgumentNullException. Each element is cast to the Vector2 type in
                // scope and then converted by TypeHelpers.ToUnityVector, so every read allocates a
                // new list.
                return (GetValue(ShapeSchema.Fieldoffsets) as List<Object>).Select(objVal => TypeHelpers.ToUnityVector((Vector2)objVal)).ToList();
            }
        }
    }

    /// <summary>
    /// Names for the Shape table. Its three keys are row names that callers use for lookups.
    /// </summary>
    public static class ShapeSchema
    {
        public static string TableName = "Shape";
        public static string Fieldoffsets = "offsets";
        public static string KeyTileShapeDefault = "TileShapeDefault";
        public static string KeyTileShapeRange01 = "TileShapeRange01";
        public static string KeyTileShapeTriangleDown = "TileShapeTriangleDown";
    }

    public class ShapeTable : TableBase
    {
        public ShapeTable(Func<string, RowBase> rowFactory) : base(ShapeSchema.TableName, KeyType.None, null, rowFactory)
        {
            // offsets is the only field in this file registered with a true third argument, and it
            // is the field Shape.offsetsVal reads back as a list.
            m_fields = new Dictionary<string, FieldBase>
            {
                { ShapeSchema.Fieldoffsets, new FieldBase(ShapeSchema.Fieldoffsets, FieldType.Vector2, true, null) },
            };
        }
        /// <summary>
        /// Same contract as the other GetByKey methods: the key is not checked first, and a row of
        /// the wrong type gives null.
        /// </summary>
        public Shape GetByKey(string key)
        {
            return m_data[key] as Shape;
        }
        /// <summary>
        /// A false result leaves row null, whether the key was missing or the stored row was not a
        /// Shape.
        /// </summary>
        public bool TryGetByKey(string key, out Shape row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Shape;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Returns a new snapshot dictionary and throws on any stored row that is not a Shape.
        /// </summary>
        public Dictionary<string, Shape> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (Shape) entry.Value);
        }
    }

    /// <summary>
    /// Row type for the Shooter table. It keeps the GameDB so it can follow its soundConfig key
    /// into ShooterSoundConfigTable.
    /// </summary>
    public class Shooter : RowBase
    {
        GameDB m_gameDB;
        public Shooter(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string resourcePathVal
        {
            get
            {
                // Convert.ChangeType returns null when the stored value is null and the target is
                // string, so a missing path reads as null rather than throwing.
                return (string) Convert.ChangeType(GetValue(ShooterSchema.FieldresourcePath), typeof(string));
            }
        }
        public string soundConfigKeyVal
        {
            get
            {
                // Returns the raw key string; soundConfigVal turns it into a row.
                return (string) Convert.ChangeType(GetValue(ShooterSchema.FieldsoundConfig), typeof(string));
            }
        }
        public ShooterSoundConfig soundConfigVal
        {
            get
            {
                // Calls soundConfigKeyVal twice, so GetValue runs twice per access. A null key
                // gives null, but a non-null key with no matching row goes to GetByKey's unchecked
                // m_data lookup.
                return soundConfigKeyVal != null ? m_gameDB.ShooterSoundConfigTable.GetByKey(soundConfigKeyVal) : null;
            }
        }
    }

    /// <summary>
    /// Row type for ShooterConfig. It mixes numeric limits with a key into the Aim table.
    /// </summary>
    public class ShooterConfig : RowBase
    {
        GameDB m_gameDB;
        public ShooterConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string aimIdKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(ShooterConfigSchema.FieldaimId), typeof(string));
            }
        }
        public Aim aimIdVal
        {
            get
            {
                // Resolves the key through AimTable. This is the same table named by the "Aim"
                // argument registered for aimId.
                return aimIdKeyVal != null ? m_gameDB.AimTable.GetByKey(aimIdKeyVal) : null;
            }
        }
        public int maxBallsVal
        {
            get
            {
                // Convert.ChangeType to int rounds a stored floating value to the nearest even
                // integer, so 2.5 reads as 2 and 3.5 as 4. A null value throws
                // InvalidCastException, and a value out of int range throws OverflowException.
                return (int) Convert.ChangeType(GetValue(ShooterConfigSchema.FieldmaxBalls), typeof(int));
            }
        }
        public float minAimAngleVal
        {
            get
            {
                // A stored double is narrowed to float. A null value throws, unlike the string
                // getters, which return null.
                return (float) Convert.ChangeType(GetValue(ShooterConfigSchema.FieldminAimAngle), typeof(float));
            }
        }
        public int minBallsVal
        {
            get
            {
                // Converted the same way as maxBallsVal, so it has the same rounding and the same
                // failures on null or overflow.
                return (int) Convert.ChangeType(GetValue(ShooterConfigSchema.FieldminBalls), typeof(int));
            }
        }
        public int totalMovesVal
        {
            get
            {
                // An integer conversion like maxBallsVal, with the same rounding and the same
                // exceptions.
                return (int) Convert.ChangeType(GetValue(ShooterConfigSchema.FieldtotalMoves), typeof(int));
            }
        }
    }

    public static class ShooterConfigSchema
    {
        public static string TableName = "ShooterConfig";
        public static string FieldaimId = "aimId";
        public static string FieldmaxBalls = "maxBalls";
        public static string FieldminAimAngle = "minAimAngle";
        public static string FieldminBalls = "minBalls";
        public static string FieldtotalMoves = "totalMoves";
        /// <summary>
        /// The same string as ShooterSchema.KeyShooterDefault, so the default key is spelled
        /// identically in both tables.
        /// </summary>
        public static string KeyShooterDefault = "ShooterDefault";
    }

    public class ShooterConfigTable : TableBase
    {
        /// <summary>
        /// The only table in this file built with KeyType.SingleRow and a non-null fourth argument.
        /// That argument is the Shooter table's name.
        /// </summary>
        public ShooterConfigTable(Func<string, RowBase> rowFactory) : base(ShooterConfigSchema.TableName, KeyType.SingleRow, "Shooter", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { ShooterConfigSchema.FieldaimId, new FieldBase(ShooterConfigSchema.FieldaimId, FieldType.ExternalRow, false, "Aim") },
                { ShooterConfigSchema.FieldmaxBalls, new FieldBase(ShooterConfigSchema.FieldmaxBalls, FieldType.Integer, false, null) },
                { ShooterConfigSchema.FieldminAimAngle, new FieldBase(ShooterConfigSchema.FieldminAimAngle, FieldType.Float, false, null) },
                { ShooterConfigSchema.FieldminBalls, new FieldBase(ShooterConfigSchema.FieldminBalls, FieldType.Integer, false, null) },
                { ShooterConfigSchema.FieldtotalMoves, new FieldBase(ShooterConfigSchema.FieldtotalMoves, FieldType.Integer, false, null) },
            };
        }
        /// <summary>
        /// Unchecked lookup. An absent key reaches m_data's indexer directly.
        /// </summary>
        public ShooterConfig GetByKey(string key)
        {
            return m_data[key] as ShooterConfig;
        }
        /// <summary>
        /// A false result means either no such key or a row that is not a ShooterConfig; in both
        /// cases row is null.
        /// </summary>
        public bool TryGetByKey(string key, out ShooterConfig row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as ShooterConfig;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Copies m_data into a new typed dictionary and throws InvalidCastException on a stored
        /// row of another type.
        /// </summary>
        public Dictionary<string, ShooterConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (ShooterConfig) entry.Value);
        }
    }

    /// <summary>
    /// Names for the Shooter table. Its soundConfig field holds keys of ShooterSoundConfig rows.
    /// </summary>
    public static class ShooterSchema
    {
        public static string TableName = "Shooter";
        public static string FieldresourcePath = "resourcePath";
        public static string FieldsoundConfig = "soundConfig";
        public static string KeyShooterDefault = "ShooterDefault";
    }

    /// <summary>
    /// Row type holding five sound trigger names as plain strings. None of them is resolved through
    /// another table.
    /// </summary>
    public class ShooterSoundConfig : RowBase
    {
        GameDB m_gameDB;
        public ShooterSoundConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string partyTimeShotTriggerVal
        {
            get
            {
                // A null stored value comes back as null through Convert.ChangeType. The same
                // holds for every trigger getter below.
                return (string) Convert.ChangeType(GetValue(ShooterSoundConfigSchema.FieldpartyTimeShotTrigger), typeof(string));
            }
        }
        public string powerUpShotTriggerVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(ShooterSoundConfigSchema.FieldpowerUpShotTrigger), typeof(string));
            }
        }
        public string shotTriggerVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(ShooterSoundConfigSchema.FieldshotTrigger), typeof(string));
            }
        }
        public string showTriggerVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(ShooterSoundConfigSchema.FieldshowTrigger), typeof(string));
            }
        }
        public string swapBallTriggerVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(ShooterSoundConfigSchema.FieldswapBallTrigger), typeof(string));
            }
        }
    }

    public static class ShooterSoundConfigSchema
    {
        /// <summary>
        /// Table name, matching the "ShooterSoundConfig" string registered as the target of
        /// Shooter's soundConfig field.
        /// </summary>
        public static string TableName = "ShooterSoundConfig";
        public static string FieldpartyTimeShotTrigger = "partyTimeShotTrigger";
        public static string FieldpowerUpShotTrigger = "powerUpShotTrigger";
        public static string FieldshotTrigger = "shotTrigger";
        public static string FieldshowTrigger = "showTrigger";
        public static string FieldswapBallTrigger = "swapBallTrigger";
        public static string KeyDefaultConfig = "DefaultConfig";
    }

    public class ShooterSoundConfigTable : TableBase
    {
        /// <summary>
        /// Registers five String fields, each with a false third argument.
        /// </summary>
        public ShooterSoundConfigTable(Func<string, RowBase> rowFactory) : base(ShooterSoundConfigSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { ShooterSoundConfigSchema.FieldpartyTimeShotTrigger, new FieldBase(ShooterSoundConfigSchema.FieldpartyTimeShotTrigger, FieldType.String, false, null) },
                { ShooterSoundConfigSchema.FieldpowerUpShotTrigger, new FieldBase(ShooterSoundConfigSchema.FieldpowerUpShotTrigger, FieldType.String, false, null) },
                { ShooterSoundConfigSchema.FieldshotTrigger, new FieldBase(ShooterSoundConfigSchema.FieldshotTrigger, FieldType.String, false, null) },
                { ShooterSoundConfigSchema.FieldshowTrigger, new FieldBase(ShooterSoundConfigSchema.FieldshowTrigger, FieldType.String, false, null) },
                { ShooterSoundConfigSchema.FieldswapBallTrigger, new FieldBase(ShooterSoundConfigSchema.FieldswapBallTrigger, FieldType.String, false, null) },
            };
        }
        /// <summary>
        /// Called by Shooter.soundConfigVal. An unknown key there reaches this unchecked lookup.
        /// </summary>
        public ShooterSoundConfig GetByKey(string key)
        {
            return m_data[key] as ShooterSoundConfig;
        }
        /// <summary>
        /// Returns false with row null when the key is absent or the stored row is not a
        /// ShooterSoundConfig.
        /// </summary>
        public bool TryGetByKey(string key, out ShooterSoundConfig row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as ShooterSoundConfig;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// Returns a new dictionary built from m_data; a row of another type makes the hard cast
        /// throw.
        /// </summary>
        public Dictionary<string, ShooterSoundConfig> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (ShooterSoundConfig) entry.Value);
        }
    }

    public class ShooterTable : TableBase
    {
        /// <summary>
        /// Uses KeyType.None. ShooterConfigTable is the table that names "Shooter" in its own
        /// constructor.
        /// </summary>
        public ShooterTable(Func<string, RowBase> rowFactory) : base(ShooterSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
            {
                { ShooterSchema.FieldresourcePath, new FieldBase(ShooterSchema.FieldresourcePath, FieldType.String, false, null) },
                { ShooterSchema.FieldsoundConfig, new FieldBase(ShooterSchema.FieldsoundConfig, FieldType.ExternalRow, false, "ShooterSoundConfig") },
            };
        }
        /// <summary>
        /// Unchecked lookup. A row of the wrong type yields null through the as cast.
        /// </summary>
        public Shooter GetByKey(string key)
        {
            return m_data[key] as Shooter;
        }
        /// <summary>
        /// A false result leaves row null for a missing key and for a non-Shooter row alike.
        /// </summary>
        public bool TryGetByKey(string key, out Shooter row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Shooter;
                return row != null;
            }
            return false;
        }
        /// <summary>
        /// New snapshot dictionary; throws on a row that is not a Shooter.
        /// </summary>
        public Dictionary<string, Shooter> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (Shooter) entry.Value);
        }
    }

    /// <summary>
    /// Row type for special offers. It resolves keys into Level, SpecialOfferPlacement,
    /// SpecialOfferProduct and SpecialOfferRequeriment rows, and into other rows of its own table.
    /// The enum-typed fields are unboxed directly instead of converted.
    /// </summary>
    public class SpecialOffer : RowBase
    {
        GameDB m_gameDB;
        public SpecialOffer(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string asociatedOfferKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldasociatedOffer), typeof(string));
            }
        }
        public SpecialOffer asociatedOfferVal
        {
            get
            {
                // Looks up a row in SpecialOfferTable, the same table this row type belongs to, so
                // one offer refers to another by key.
                return asociatedOfferKeyVal != null ? m_gameDB.SpecialOfferTable.GetByKey(asociatedOfferKeyVal) : null;
            }
        }
        public float cooldownVal
        {
            get
            {
                return (float) Convert.ChangeType(GetValue(SpecialOfferSchema.Fieldcooldown), typeof(float));
            }
        }
        public int endDateVal
        {
            get
            {
                // An integer conversion, so a stored floating value is rounded to the nearest even
                // number and a null value throws.
                return (int) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldendDate), typeof(int));
            }
        }
        public string maxLevelKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldmaxLevel), typeof(string));
            }
        }
        public Level maxLevelVal
        {
            get
            {
                // maxLevel and minLevel both resolve through LevelTable, each reading its own key
                // field.
                return maxLevelKeyVal != null ? m_gameDB.LevelTable.GetByKey(maxLevelKeyVal) : null;
            }
        }
        public string minClientVersionVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldminClientVersion), typeof(string));
            }
        }
        public string minLevelKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldminLevel), typeof(string));
            }
        }
        public Level minLevelVal
        {
            get
            {
                return minLevelKeyVal != null ? m_gameDB.LevelTable.GetByKey(minLevelKeyVal) : null;
            }
        }
        public List<string> placementsKeyVal
        {
            get
            {
                // Requires a List<Object>; any other value makes Select throw
                // ArgumentNullException. Null elements stay null after Convert.ChangeType to
                // string.
                return (GetValue(SpecialOfferSchema.Fieldplacements) as List<Object>).Select(objVal => (string) Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }
        public List<SpecialOfferPlacement> placementsVal
        {
            get
            {
                // Maps each key in order and keeps nulls in place. For example, keys ["a", null]
                // give [row a, null], so the result has the same length as placementsKeyVal. Each
                // access rebuilds both lists.
                return placementsKeyVal.Select(key => key != null ? m_gameDB.SpecialOfferPlacementTable.GetByKey(key) : null).ToList();
            }
        }
        public List<string> productsKeyVal
        {
            get
            {
                return (GetValue(SpecialOfferSchema.Fieldproducts) as List<Object>).Select(objVal => (string) Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }
        public List<SpecialOfferProduct> productsVal
        {
            get
            {
                // Same mapping as placementsVal, through SpecialOfferProductTable. A null key
                // becomes a null entry, and an unknown key goes to the unchecked GetByKey.
                return productsKeyVal.Select(key => key != null ? m_gameDB.SpecialOfferProductTable.GetByKey(key) : null).ToList();
            }
        }
        public Priravex.BSM.ProductSelectionMode productSelectionModeVal
        {
            get
            {
                // A direct unboxing cast, not Convert.ChangeType. The stored object must be a
                // boxed ProductSelectionMode or a boxed value of its exact underlying integer
                // type; null throws NullReferenceException.
                return (Priravex.BSM.ProductSelectionMode) GetValue(SpecialOfferSchema.FieldproductSelectionMode);
            }
        }
        public string requerimentKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferSchema.Fieldrequeriment), typeof(string));
            }
        }
        public SpecialOfferRequeriment requerimentVal
        {
            get
            {
                // Resolves the requirement key through SpecialOfferRequerimentTable. A null key
                // gives null.
                return requerimentKeyVal != null ? m_gameDB.SpecialOfferRequerimentTable.GetByKey(requerimentKeyVal) : null;
            }
        }
        public int startDateVal
        {
            get
            {
                // Converted like endDateVal, so a null stored value throws instead of giving 0.
                return (int) Convert.ChangeType(GetValue(SpecialOfferSchema.FieldstartDate), typeof(int));
            }
        }
        public List<Priravex.BSM.PlayerOfferTiers> tiersVal
        {
            get
            {
                // Each element is cast directly to PlayerOfferTiers, so every element must already
                // be a boxed value of that enum (or of its exact underlying type).
                return (GetValue(SpecialOfferSchema.Fieldtiers) as List<Object>).Select(objVal => (Priravex.BSM.PlayerOfferTiers)objVal).ToList();
            }
        }
        public Priravex.BSM.OfferType typeVal
        {
            get
            {
                // Direct unboxing like productSelectionModeVal; a null or differently typed stored
                // value throws.
                return (Priravex.BSM.OfferType) GetValue(SpecialOfferSchema.Fieldtype);
            }
        }
    }

    /// <summary>
    /// Row type for where an offer is shown. It resolves an atlas key and a sprite key into
    /// ThumbnailAtlas and Thumbnail rows.
    /// </summary>
    public class SpecialOfferPlacement : RowBase
    {
        GameDB m_gameDB;
        public SpecialOfferPlacement(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string atlasIdKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferPlacementSchema.FieldatlasId), typeof(string));
            }
        }
        public ThumbnailAtlas atlasIdVal
        {
            get
            {
                // Looks up the atlas key in ThumbnailAtlasTable.
                return atlasIdKeyVal != null ? m_gameDB.ThumbnailAtlasTable.GetByKey(atlasIdKeyVal) : null;
            }
        }
        public string bannerUrlVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferPlacementSchema.FieldbannerUrl), typeof(string));
            }
        }
        public Priravex.BSM.Placement placementVal
        {
            get
            {
                // An unboxing cast, so the stored value must be a boxed Placement or a boxed value
                // of its exact underlying type.
                return (Priravex.BSM.Placement) GetValue(SpecialOfferPlacementSchema.Fieldplacement);
            }
        }
        public string spriteIdKeyVal
        {
            get
            {
                return (string) Convert.ChangeType(GetValue(SpecialOfferPlacementSchema.FieldspriteId), typeof(string));
            }
        }
        public Thumbnail spriteIdVal
        {
            get
            {
                // The sprite key is looked up in ThumbnailTable, separately from the atlas key
                // read by atlasIdVal.
                return spriteIdKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(spriteIdKeyVal) : null;
            }
        }
    }

    public static class SpecialOfferPlacementSchema
    {
        public static string TableName = "SpecialOfferPlacement";
        public static string FieldatlasId = "atlasId";
        public static string FieldbannerUrl = "bannerUrl";
        public static string Fieldplacement = "placement";
        public static string FieldspriteId = "spriteId";
        /// <summary>
        /// Row keys of the placement table, for use with its lookups.
        /// </summary>
        public static string Keyso_place_levelInfo = "so_place_levelInfo";
        public static string Keyso_place_menu = "so_place_menu";
        public static string Keyso_place_store = "so_place_store";
    }

} // namespace ZalvaNex
