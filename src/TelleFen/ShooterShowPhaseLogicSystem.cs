/*
 * Starts the shooter-show phase when an unfinished KeyShooterShow phase entity is activated. It
 * turns input off, activates the shooter view, shows the shooter through the gameplay mode and
 * plays its configured show sound. Instead of finishing at once, it gives the phase entity a
 * LifeTime of 0.5, and ShowShooterFinishedPhaseLogicSystem finishes the phase when that LifeTime
 * is removed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShooterShowPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly GameContext _gameContext;
        
        public ShooterShowPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished &&
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShooterShow);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            // Input is switched off before the shooter appears; nothing in this system switches it
            // back on.
            _gameStateContext.ChangeInputState(false);
            
            if (_gameContext.hasShooter)
            {
                _gameContext.shooterEntity.view.instance.Active = true;
            }
            
            var shooterEntity = _gameContext.shooterEntity;
            
            if (shooterEntity != null)
            {
                GameManagerImpl.instance.CurrentGameplayGameMode.ShowShooter(true);
                
                // The sound plays only when a sound config exists and its showTrigger is
                // non-empty; a null config or an empty trigger skips it.
                if (shooterEntity.shooter.soundConfig != null && 
                    !string.IsNullOrEmpty(shooterEntity.shooter.soundConfig.showTrigger))
                {
                    _gameContext.soundService.instance.PlaySound(shooterEntity.shooter.soundConfig.showTrigger);
                }
            }
            
            // The LifeTime is added even when there is no shooter, so the phase still ends through
            // the LifeTime-removed path.
            e.AddLifeTime(.5f);
        }
    }
}
