/*
 * One story line: its text key, speaking character and reaction trigger.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class StoryStepData
	{
		public string id;
		public string text;
		public string reactionTrigger;
		public string characterId;
	}
}
