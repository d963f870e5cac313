/*
 * Names of the Aim table, its two fields and its one known row key.
 */
using TelleFen;
using GameDBLibrary;
using UnityEngine;

namespace ZalvaNex {
	public static class AimSchema {
		public static string TableName = "Aim";
		
		public static string FieldresourcePath = "resourcePath";
		public static string Fieldtype = "type";
		
		public static string KeyAimDefault = "AimDefault";
	}
}
