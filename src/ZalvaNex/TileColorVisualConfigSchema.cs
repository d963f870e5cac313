/*
 * Lists the TileColorVisualConfig table name, its four column names and five TileColor values.
 * TileColorVisualConfig reads columns through these names and TileColorVisualConfigTable registers
 * them, so renaming one here changes which stored column both sides address.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileColorVisualConfigSchema
    {
        public static string TableName = "TileColorVisualConfig";
		public static string FieldchangeColorMaterialRes = "changeColorMaterialRes";
		public static string FieldchangeColorThumbnail = "changeColorThumbnail";
		public static string FielddestroyColorMaterialRes = "destroyColorMaterialRes";
		public static string FieldtextureResourcePath = "textureResourcePath";
		public static TelleFen.TileColor KeyBlue = TelleFen.TileColor.Blue;
		public static TelleFen.TileColor KeyGreen = TelleFen.TileColor.Green;
		public static TelleFen.TileColor KeyPurple = TelleFen.TileColor.Purple;
		public static TelleFen.TileColor KeyRed = TelleFen.TileColor.Red;
		public static TelleFen.TileColor KeyYellow = TelleFen.TileColor.Yellow;

    }
}
