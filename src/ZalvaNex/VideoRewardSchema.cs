/*
 * Holds the VideoReward table name, the three field names its table registers, and the keys of its
 * known rows, all as static strings.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public static class VideoRewardSchema
	{
	    public static string TableName = "VideoReward";
	    
	    /// <summary>
	    /// These three names are the dictionary keys VideoRewardTable uses for its field
	    /// descriptors, so renaming one here renames the registered field.
	    /// </summary>
	    public static string FieldmaxPerDay = "maxPerDay";
	    public static string FieldminLevelToShow = "minLevelToShow";
	    public static string FieldplacementId = "placementId";
	    /// <summary>
	    /// Row keys. StartLevelFreeRandomBooster is the same string that
	    /// VideoRewardStartLevelSchema lists as its own row key.
	    /// </summary>
	    public static string KeyContinueOncePerTry = "ContinueOncePerTry";
	    public static string KeyDoubleChestStar01 = "DoubleChestStar01";
	    public static string KeyDoubleChestStar02 = "DoubleChestStar02";
	    public static string KeyDoubleChestStar03 = "DoubleChestStar03";
	    public static string KeyDoubleChestStar04 = "DoubleChestStar04";
	    public static string KeyDoubleChestStar05 = "DoubleChestStar05";
	    public static string KeyDoubleChestStar06 = "DoubleChestStar06";
	    public static string KeyDoubleChestStar07 = "DoubleChestStar07";
	    public static string KeyDoubleChestStar08 = "DoubleChestStar08";
	    public static string KeyDoubleChestStar09 = "DoubleChestStar09";
	    public static string KeyFillFullLives = "FillFullLives";
	    public static string KeyInfinite = "Infinite";
	    public static string KeyMainMenuStar = "MainMenuStar";
	    public static string KeyMission = "Mission";
	    public static string KeyOneStarEarn = "OneStarEarn";
	    public static string KeyRetryLevelFreeRandomBooster = "RetryLevelFreeRandomBooster";
	    public static string KeyStartLevelFreeRandomBooster = "StartLevelFreeRandomBooster";
	    public static string KeyThreeStarsEarn = "ThreeStarsEarn";
	    public static string KeyTwoStarsEarn = "TwoStarsEarn";
	}
}
