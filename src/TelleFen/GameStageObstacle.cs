namespace TelleFen
{
    /// <summary>
    /// View of a stage obstacle: hidden until the ShowStageObstacle phase shows it, with its
    /// appear sound.
    /// </summary>
    public class GameStageObstacle : UnityViewController
    {
        public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
        {
            base.InitializeView(contexts, entity);
            Active = false;
        }

        public void ShowObstacle()
        {
            Active = true;
            var entity = Entity as GameEntity;
            if (entity == null)
            {
                return;
            }
            entity.isActivated = true;
            var game = Contexts.sharedInstance.game;
            if (entity.hasStageObstacleData && entity.stageObstacleData.soundConfig != null && game.hasSoundService)
            {
                game.soundService.instance.PlaySound(entity.stageObstacleData.soundConfig.appearTrigger);
            }
        }
    }
}
