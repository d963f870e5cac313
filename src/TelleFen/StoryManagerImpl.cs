using System.Collections.Generic;
using Priravex.BSM;

namespace TelleFen
{
    /// <summary>
    /// Stories from the Story rows: each belongs to a level, shown in the gameplay or the home scene.
    /// </summary>
    public class StoryManagerImpl : Priravex.Common.Manager
    {
        public static StoryManagerImpl instance { get { return Singleton<StoryManagerImpl>.instance; } }

        protected List<StoryData> stories;

        protected override void LoadData()
        {
            stories = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetStoriesData();
        }

        public StoryData GetStoryData(string id)
        {
            return Singleton<Priravex.BSM.DataManagerImpl>.instance.GetStoryData(id);
        }

        /// <summary>
        /// The level's story for the gameplay scene or the home scene; with no scene given, either.
        /// </summary>
        public StoryData GetStoryDataLevel(string levelId, bool? gamePlayStory = null)
        {
            if (stories == null || string.IsNullOrEmpty(levelId))
            {
                return null;
            }
            return stories.Find(s => s != null && levelId.Equals(s.levelId) && (gamePlayStory == null || s.gamePlayStory == gamePlayStory.Value));
        }
    }
}
