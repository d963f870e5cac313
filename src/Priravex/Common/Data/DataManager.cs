/*
 * Base manager with a helper that looks up a record by id in a given DataBase.
 */
using UnityEngine;

namespace Priravex.Common.Data
{
	public class DataManager : Manager
	{
		#region Methods

		protected virtual T GetDBData<T>(string id, DataBase<T> database) where T : DBData
		{
			T ret = null;

			if (database != null)
			{
				ret = database.GetValue(id);
			}

			// Both a null database and a missing id end here, logging a warning and returning
			// null.
			if (ret == null)
			{
				Debug.LogWarning("[" + this.GetType().Name + "] Unable to get DBData: " + id);
			}

			return ret;
		}

		#endregion
	}
}
