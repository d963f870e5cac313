using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using GameDBLibrary;
using Priravex.BSM;
// disable warnings about unused variables
#pragma warning disable 0219
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming

namespace ZalvaNex
{
	/// <summary>
	/// Table with no fields of its own; its rows carry only a key.
	/// </summary>
	public class ProductProgressionTable : TableBase
	{
		/// <summary>
		/// Links to "Product" like the other product tables.
		/// </summary>
		public ProductProgressionTable(System.Func<string, RowBase> rowFactory) : base(ProductProgressionSchema.TableName, KeyType.Primary, "Product", rowFactory)
		{
			// An empty field map: no columns are read for this table.
			m_fields = new Dictionary<string, FieldBase>()
			{
				
			};
		}
		
		public ProductProgression GetByKey(string key)
		{
			// "as" gives null for a row of another type, but a key that is absent still throws.
			return m_data[key] as ProductProgression;
		}
		
		/// <summary>
		/// A row of the wrong type gives false here rather than throwing.
		/// </summary>
		public bool TryGetByKey(string key, out ProductProgression row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as ProductProgression;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ProductProgression> GetRows()
		{
			// This uses a direct cast, unlike GetByKey, so a row of the wrong type throws here.
			return m_data.ToDictionary(entry => entry.Key, entry => (ProductProgression)entry.Value);
		}
	}

}
// ReSharper restore RedundantUsingDirective
// ReSharper restore RedundantNameQualifier
// ReSharper restore InconsistentNaming
#pragma warning restore 0219
