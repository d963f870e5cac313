/*
 * Gives typed access to a CharacterAnimation row's five string values, one per situation such as
 * level completed or move failed. Each property reads its column through GetValue on every access
 * and converts it with Convert.ChangeType, so a null stored value comes back as null. The
 * constructor discards its GameDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class CharacterAnimation : RowBase
	{
		public CharacterAnimation(string key, GameDB gameDB) : base(key)
		{
		}

		public string levelCompletedVal { get { return (string)Convert.ChangeType(GetValue(CharacterAnimationSchema.FieldlevelCompleted), typeof(string)); } }
		public string levelFailedVal { get { return (string)Convert.ChangeType(GetValue(CharacterAnimationSchema.FieldlevelFailed), typeof(string)); } }
		public string moveVal { get { return (string)Convert.ChangeType(GetValue(CharacterAnimationSchema.Fieldmove), typeof(string)); } }
		public string moveFailedVal { get { return (string)Convert.ChangeType(GetValue(CharacterAnimationSchema.FieldmoveFailed), typeof(string)); } }
		public string moveSuccessVal { get { return (string)Convert.ChangeType(GetValue(CharacterAnimationSchema.FieldmoveSuccess), typeof(string)); } }
	}
}
