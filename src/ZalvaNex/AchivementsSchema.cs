/*
 * Table and field names shared by Achivements and AchivementsTable; no row keys are listed.
 */
using TelleFen;
using GameDBLibrary;
using UnityEngine;

namespace ZalvaNex {
	public static class AchivementsSchema {
		public static string TableName = "Achivements";
		
		public static string Fieldcategory = "category";
		public static string FieldstoreId = "storeId";
		public static string FieldtokenInfo = "tokenInfo";
	}
}
