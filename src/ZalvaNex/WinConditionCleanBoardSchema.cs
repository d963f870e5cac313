/*
 * Names the WinConditionCleanBoard table and its single row key, clean_board.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public static class WinConditionCleanBoardSchema
	{
	    public static string TableName = "WinConditionCleanBoard";
	    
	    public static string Keyclean_board = "clean_board";
	}
}
