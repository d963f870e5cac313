/*
 * Names the WhatsNew table, its three fields and five row keys; the fields match the descriptors
 * WhatsNewTable registers.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public static class WhatsNewSchema
	{
	    public static string TableName = "WhatsNew";
	    
	    /// <summary>
	    /// contentResourcePath is a plain String field, while the other two are references to other
	    /// tables.
	    /// </summary>
	    public static string FieldcontentResourcePath = "contentResourcePath";
	    public static string FielddescriptionText = "descriptionText";
	    public static string FieldminLevelToShow = "minLevelToShow";
	    public static string Keyv032 = "v032";
	    public static string Keyv034 = "v034";
	    public static string Keyv035 = "v035";
	    public static string Keyv036 = "v036";
	    public static string Keyv050 = "v050";
	}
}
