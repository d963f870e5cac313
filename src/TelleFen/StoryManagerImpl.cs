using Priravex.BSM;

namespace TelleFen
{
    /// <summary>
    /// Stories from the Story rows: each belongs to a level, shown in the gameplay or the home scene.
    /// </summary>
    public class StoryManagerImpl : Priravex.Common.Manager
    {
        public static StoryManagerImpl instance { get { return Singleton<StoryManagerImpl>.instance; } }

        public StoryData GetStoryData(string id)
        {
            return Singleton<Priravex.BSM.DataManagerImpl>.instance.GetStoryData(id);
        }

        /// <summary>
        /// The level's story for the gameplay scene or the home scene; with no scene given, either.
        /// </summary>
        public StoryData GetStoryDataLevel(string levelId, bool? gamePlayStory = null)
        {
            if (string.IsNullOrEmpty(levelId))
            {
                return null;
            }
            return Singleton<Priravex.BSM.DataManagerImpl>.instance.GetStoriesData().Find(s => s != null && levelId.Equals(s.levelId) && (gamePlayStory == null || s.gamePlayStory == gamePlayStory.Value));
        }
    }
}
