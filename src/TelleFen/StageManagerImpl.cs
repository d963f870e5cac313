using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Builds the stage entity of a level from its Stage row.
    /// </summary>
    public class StageManagerImpl : Priravex.Common.Manager
    {
        /// <summary>
        /// Null when the stage id has no row.
        /// </summary>
        public GameEntity GetNewGameStageEntity(string stageId, Vector3 position)
        {
            if (string.IsNullOrEmpty(stageId) || Singleton<DataManagerImpl>.instance.GetStageData(stageId) == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] No stage: " + stageId);
                return null;
            }

            GameEntity entity = Contexts.sharedInstance.game.CreateEntity();
            entity.isStage = true;
            entity.AddPosition(position);
            return entity;
        }
    }
}
