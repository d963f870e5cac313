/*
 * Holds the Player table name and its gameName field name as strings for GameDB lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerSchema
	{
		public static string TableName = "Player";
		public static string FieldgameName = "gameName";
	}
}
