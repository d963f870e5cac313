// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Holds the table name used to register and look up the LocalizationKey table.
	/// </summary>
	public static class LocalizationKeySchema
	{
		public static string TableName = "LocalizationKey";	
	}
}
