/*
 * Gives typed string access to a Character row's game name, resource path and thumbnail path, each
 * read through GetValue and converted with Convert.ChangeType; the GameDB argument is not kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class Character : RowBase
	{
		public Character(string key, GameDB gameDB) : base(key)
		{
		}

		public string gameNameVal { get { return (string)Convert.ChangeType(GetValue(CharacterSchema.FieldgameName), typeof(string)); } }
		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(CharacterSchema.FieldresourcePath), typeof(string)); } }
		public string thumbnailPathVal { get { return (string)Convert.ChangeType(GetValue(CharacterSchema.FieldthumbnailPath), typeof(string)); } }
	}
}
