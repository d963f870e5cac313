/*
 * Holds place metadata rows copied out of the game database, plus the controller that builds them.
 * PlaceMetaDataController reads rows of the database's PlaceMeta table through its gameDB and
 * passes them to base-class helpers for GetValues and GetIds. Both of these return null while no
 * database is set. Convert turns one row into a PlaceMetaData with its own recipe list and
 * thumbnail. PlaceMetaData instances order by minLevelIndex, and Clone gives an object whose
 * recipe list can change without touching the source.
 */
using System;
using System.Collections.Generic;

using ZalvaNex;
using GameDBLibrary;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Fields start as empty strings, level 0, an empty thumbnail and an empty recipe list, so a
	/// fresh instance has no null members until Clone or Convert replaces them.
	/// </summary>
	[Serializable]
	public class PlaceMetaData : ICloneable,IComparable	
	{
		public string id;		
		public string name;
		public int minLevelIndex;
		public ThumbnailData flagThumbnail;
		public List<string> recipes;
		public bool mustShow;

		public PlaceMetaData()
		{
			this.id = string.Empty;
			this.name = string.Empty;
			this.minLevelIndex = 0;
			this.flagThumbnail = new ThumbnailData();
			this.recipes = new List<string>();
			this.mustShow = false;
		}

		/// <summary>
		/// Builds a new recipe list and copies the ids into it, so editing the clone's recipes
		/// leaves this instance unchanged; null or empty id and name fall back to the constructor's
		/// empty strings, and a null thumbnail stays null.
		/// </summary>
		public object Clone()
		{
			PlaceMetaData clone = new PlaceMetaData();

			clone.id = !string.IsNullOrEmpty(this.id) ? (string)(this.id.Clone()) : clone.id;
			clone.name = !string.IsNullOrEmpty(this.name) ? (string)(this.name.Clone()) : clone.name;
			clone.minLevelIndex = this.minLevelIndex;
			clone.flagThumbnail = this.flagThumbnail != null ? (ThumbnailData)(this.flagThumbnail.Clone()) : null;
			clone.recipes = new List<string>();
			if (this.recipes != null && this.recipes.Count > 0)
			{
				clone.recipes.AddRange(this.recipes);				
			}
			clone.mustShow = this.mustShow;

			return clone;
		}

		/// <summary>
		/// Orders by minLevelIndex alone, so places unlocking at the same level compare equal; null
		/// or an object of another type yields 1, placing this instance after it. Example: indices
		/// 2 against 5 give -1.
		/// </summary>
		public int CompareTo(object other)
		{
			int comparableValue = 0;

			if (other != null && other is PlaceMetaData)
			{
				PlaceMetaData pmd = (PlaceMetaData) other;
				comparableValue = this.minLevelIndex.CompareTo(pmd.minLevelIndex);
			}
			else
			{
				comparableValue = 1;
			}

			return comparableValue;
		}

	}

	public class PlaceMetaDataController : DataController<PlaceMetaData, PlaceMeta>
	{
		/// <summary>
		/// Returns null when either the database or the row is missing. The row's Name becomes id
		/// and nameKeyVal becomes name, and its recipe ids are copied into a fresh list so later
		/// edits don't reach the row's list.
		/// </summary>
		public override PlaceMetaData Convert(ZalvaNex.PlaceMeta dbData)
		{
			PlaceMetaData placeMetaData = null;

			if( this.gameDB != null && dbData != null )
			{
				placeMetaData = new PlaceMetaData();
				placeMetaData.id = !string.IsNullOrEmpty( dbData.Name ) ? (string)(dbData.Name.Clone()) : placeMetaData.id;
				placeMetaData.name = !string.IsNullOrEmpty( dbData.nameKeyVal ) ? (string)(dbData.nameKeyVal.Clone()) : placeMetaData.name;
				placeMetaData.flagThumbnail = ThumbnailData.CreateFromThumbnail( dbData.flagThumbnailVal );
				placeMetaData.recipes = new List<string>();
				List<string> recipes = dbData.recipesKeyVal;
				if( recipes != null && recipes.Count > 0 )
				{
					placeMetaData.recipes.AddRange( recipes );
				}
				placeMetaData.minLevelIndex = dbData.minLevelIndexVal;

				placeMetaData.mustShow = dbData.mustShowVal;
			}

			return placeMetaData;
		}

		/// <summary>
		/// An unknown id or a missing database leaves the result null.
		/// </summary>
		public override PlaceMeta GetById(string id)
		{
			PlaceMeta placeMetaData = null;

			if( this.gameDB != null )
				gameDB.PlaceMetaTable.TryGetByKey( id , out placeMetaData );

			return placeMetaData;
		}

		public override List<PlaceMetaData> GetValues()
		{
			return this.gameDB != null ? this.GetValues( this.gameDB.PlaceMetaTable.GetRows() ) : null;
		}

		public override List<string> GetIds()
		{
			return this.gameDB != null ? this.GetDBIds( this.gameDB.PlaceMetaTable.GetRows() ) : null;
		}

		protected override void AddExtraData (PlaceMetaData data)
		{
		}
	}

}
