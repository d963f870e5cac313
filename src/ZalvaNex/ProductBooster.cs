/*
 * Wraps one ProductBooster row. boosterIdKeyVal reads the raw boosterId key, and boosterIdVal
 * resolves it through the GameDB's BoosterTable, giving null when the key is null.
 */
namespace ZalvaNex
{
	using System;
	using GameDBLibrary;

	public class ProductBooster : RowBase
	{
		private GameDB m_gameDB;
		public ProductBooster(string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}
		
		
		public string boosterIdKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(ZalvaNex.ProductBoosterSchema.FieldboosterId),typeof(string)); }
		}
		
		public Booster boosterIdVal
		{
			get { return boosterIdKeyVal == null ? null : m_gameDB.BoosterTable.GetByKey(boosterIdKeyVal); }
		}
	}
}
