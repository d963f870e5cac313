/*
 * Typed row for TileMatchConfig that exposes eight Bool flags. Each getter looks up its field by
 * the schema name and converts the raw value with Convert.ChangeType on every read.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMatchConfig : RowBase
	{
		GameDB m_gameDB;

		public TileMatchConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

		#region TYPED_FIELDS

		public bool byAnyVal
		{
			get
			{
				// If GetValue returns null, Convert.ChangeType to bool throws
				// InvalidCastException. A string converts only if it reads as true or false, so
				// such a flag fails here rather than reading as false.
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbyAny), typeof(bool));
			}
		}

		public bool byColorVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbyColor), typeof(bool));
			}
		}

		public bool ByNeighbourVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldByNeighbour), typeof(bool));
			}
		}

		public bool byNoneVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbyNone), typeof(bool));
			}
		}

		public bool bySourceVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbySource), typeof(bool));
			}
		}

		public bool byTypeVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbyType), typeof(bool));
			}
		}

		public bool byTypeAndColorVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldbyTypeAndColor), typeof(bool));
			}
		}

		public bool isFinderBlockerVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMatchConfigSchema.FieldisFinderBlocker), typeof(bool));
			}
		}

		#endregion TYPED_FIELDS
	}
}
