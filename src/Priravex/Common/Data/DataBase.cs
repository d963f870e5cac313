/*
 * ScriptableObject asset that stores a list of records and finds one by id.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.Common.Data
{
	public class DataBase<T> : ScriptableObject where T : DBData
	{
		#region Properties

		public List<T> DBValues;

		#endregion

		#region Methods

		/// <summary>
		/// Linear search that returns the first record whose id equals the argument, or null for a
		/// null or empty id, an empty list, or no match. Null entries and entries with empty ids
		/// are skipped.
		/// </summary>
		public virtual T GetValue(string id)
		{
			T ret = null;

			if (!string.IsNullOrEmpty(id))
			{
				if ((DBValues != null) && (DBValues.Count > 0))
				{
					foreach (T val in DBValues)
					{
						if ((val != null) && (!string.IsNullOrEmpty(val.id)) && (val.id.Equals(id)))
						{
							ret = val;
							break;
						}
					}
				}
			}

			return ret;
		}

		#endregion
	}
}
