/*
 * Holds the table and column names used by TileColorPriority and its table, plus five TileColor
 * values. Passed to the table's lookups, each becomes its enum name, so KeyBlue finds the row
 * stored under "Blue".
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileColorPrioritySchema
    {
        public static string TableName = "TileColorPriority";
		public static string FieldchangeColorOrder = "changeColorOrder";
		public static string Fieldpriority = "priority";
		public static TelleFen.TileColor KeyBlue = TelleFen.TileColor.Blue;
		public static TelleFen.TileColor KeyGreen = TelleFen.TileColor.Green;
		public static TelleFen.TileColor KeyPurple = TelleFen.TileColor.Purple;
		public static TelleFen.TileColor KeyRed = TelleFen.TileColor.Red;
		public static TelleFen.TileColor KeyYellow = TelleFen.TileColor.Yellow;

    }
}
