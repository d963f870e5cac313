/*
 * Names the WinConditionClearColumns table and its two row keys, clear_all_cols and
 * clear_random_cols.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public static class WinConditionClearColumnsSchema
	{
	    public static string TableName = "WinConditionClearColumns";
	    
	    public static string Keyclear_all_cols = "clear_all_cols";
	    public static string Keyclear_random_cols = "clear_random_cols";
	}
}
