/*
 * A story scene tied to a level: the prefab to show and its ordered steps.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class StoryData
	{
		public string id;
		public string levelId;
		public string prefabPath;
		public bool gamePlayStory;
		public bool showCharacterAfter;
		public List<StoryStepData> steps = new List<StoryStepData>();
	}
}
