/*
 * Base data records for the database types: DBData holds an id, DBDataResource adds a resource
 * path, and DBDataThumbnail adds a thumbnail path. Each field starts as an empty string and is
 * hidden in the Inspector.
 */
using UnityEngine;

namespace Priravex.Common.Data
{
	public class DBData
	{
		#region Members

		[HideInInspector]
		public string id;

		#endregion

		#region Constructors

		public DBData()
		{
			// DataBase.GetValue never matches an empty id, so a default record cannot be looked up
			// until an id is set.
			id = string.Empty;
		}

		#endregion
	}

	public class DBDataResource : DBData
	{
		#region Members

		[HideInInspector]
		public string resourcePath;

		#endregion

		#region Constructors

		public DBDataResource()
		{
			resourcePath = string.Empty;
		}

		#endregion
	}

	public class DBDataThumbnail : DBDataResource
	{
		#region Members

		[HideInInspector]
		public string thumbnailPath;

		#endregion

		#region Constructors

		public DBDataThumbnail()
		{
			thumbnailPath = string.Empty;
		}

		#endregion
	}
}
