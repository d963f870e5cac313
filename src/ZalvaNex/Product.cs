/*
 * Wraps one Product row and exposes its fields as typed properties. Plain fields are read with
 * GetValue and converted with Convert.ChangeType. Each foreign-key field has a KeyVal property
 * that returns the raw key and a Val property that resolves that key through the GameDB passed to
 * the constructor, on every access.
 */
namespace ZalvaNex
{
	using System;
	using GameDBLibrary;

	public class Product : RowBase
	{
		private GameDB m_gameDB;
		public Product(string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}
		
		
		public string bigThumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldbigThumbnail),typeof(string)); }
		}
		
		public Thumbnail bigThumbnailVal
		{
			// A null key returns null without a table lookup; any other key goes to
			// ThumbnailTable.GetByKey.
			get { return bigThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(bigThumbnailKeyVal); }
		}
		
		public string descriptionVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.Fielddescription),typeof(string)); }
		}
		
		public string eventThumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldeventThumbnail),typeof(string)); }
		}
		
		public Thumbnail eventThumbnailVal
		{
			get { return eventThumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(eventThumbnailKeyVal); }
		}
		
		public string gameNameVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldgameName),typeof(string)); }
		}
		
		public bool isPersistentVal
		{
			// Convert.ChangeType parses a stored string such as "true" into true, but a null value
			// cannot become a bool and makes the conversion throw.
			get { return (bool)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldisPersistent),typeof(bool)); }
		}
		
		public bool showInStoreVal
		{
			get { return (bool)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldshowInStore),typeof(bool)); }
		}
		
		public string storeIdKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.FieldstoreId),typeof(string)); }
		}
		
		public Store storeIdVal
		{
			get { return storeIdKeyVal == null ? null : m_gameDB.StoreTable.GetByKey(storeIdKeyVal); }
		}
		
		public string thumbnailKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductSchema.Fieldthumbnail),typeof(string)); }
		}
		
		public Thumbnail thumbnailVal
		{
			get { return thumbnailKeyVal == null ? null : m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal); }
		}
	}
}
