/*
 * Names the VideoRewardStartLevel table, the six fields its table registers, and one row key that
 * also appears, with the same string, in VideoRewardSchema.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public static class VideoRewardStartLevelSchema
	{
	    public static string TableName = "VideoRewardStartLevel";
	    
	    public static string Fieldboosters = "boosters";
	    public static string FieldpowerUps = "powerUps";
	    public static string FieldrandomBooster = "randomBooster";
	    public static string Fieldrequirement = "requirement";
	    public static string FieldtimeBetweenShows = "timeBetweenShows";
	    public static string FieldtimeCooldown = "timeCooldown";
	    public static string KeyStartLevelFreeRandomBooster = "StartLevelFreeRandomBooster";
	}
}
