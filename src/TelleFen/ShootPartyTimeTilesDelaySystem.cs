/*
 * Launches party-time tiles once their Delay component is taken off. Each tile gets an impulse
 * along its direction, is moved to the stage layer, made visible, given a fresh lifetime and, if
 * positive, a score. Each launched tile spends one move from the shared game-state counter, and
 * the shooter is hidden once moves reach zero. After the batch, if no party-time tile still
 * carries Delay, a finish command is created for the current phase.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class ShootPartyTimeTilesDelaySystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly GameStateContext _gameStateContext;
        
        public ShootPartyTimeTilesDelaySystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _gameStateContext = contexts.gameState;
        }        

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Reacts to Delay being removed rather than added, so a tile launches only after its
            // wait has ended.
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }      
        
        protected override bool Filter(GameEntity entity)
        {
            // Limits the batch to party-time tiles, so other entities that lose Delay are ignored
            // here.
            return entity.isPartyTimeTile;
        }
        
        protected override void Execute(List<GameEntity> entities) 
        {
            if (entities != null && entities.Count > 0)
            {
                // Force, layer name, lifetime and score are read once per batch and shared by
                // every tile in it.
                float force = getPartyTimeTileForce();
                string stage = "TileStage";
                float life = _gameStateContext.gameConfig.data.tileLifeTime;
                float score = getPartyTimeTileScore();
                
                foreach (GameEntity entity in entities)
                {
                    // delay removed
                    entity.AddImpulse(entity.direction.value.normalized, force);
                    if (entity.hasView && entity.view.instance != null) {
                        // Change layer.
                        entity.view.instance.ChangeLayer(stage);
                    }
                    
                    // change layer
                    if (entity.hasPhysics && entity.physics.instance != null)
                    {
                        entity.physics.instance.ChangeLayer(stage);
                    }

                    // make visible
                    entity.view.instance.Active = true;
                    entity.isStageElement = true;

                    // set life
                    if (entity.hasLifeTime)
                    {
                        // An existing lifetime must be replaced, because Entitas rejects Add on a
                        // component the entity already has.
                        entity.ReplaceLifeTime(life);
                    }
                    else
                    {
                        entity.AddLifeTime(life);
                    }

                    // decrease moves
                    int moves = _gameStateContext.moves.count - 1;
                    // Moves drop by one per launched tile; for example, 3 moves and a batch of 2
                    // tiles leave 1.
                    _gameStateContext.ReplaceMoves(moves);

                    // set score value to fly
                    if (score > 0f)
                    {
                        // A score of zero or less leaves any existing TileScore untouched.
                        entity.ReplaceTileScore(score);
                    }

                    // check end party time
                    if (_gameStateContext.moves.count <= 0 && _context.hasShooter)
                    {
                        // This is checked inside the loop, so the shooter hides as soon as the
                        // counter reaches zero, even if more tiles follow in the same batch.
                        _context.shooterEntity.view.instance.Active = false;
                        GameManagerImpl.instance.CurrentGameplayGameMode.ShowShooter(false);
                    }
                }

                // The last ball is out (moves a ball won meanwhile fire none): the party-time phase ends.
                if (_context.GetGroup(GameMatcher.AllOf(GameMatcher.PartyTimeTile, GameMatcher.Delay)).count == 0)
                {
                    // The group is queried after the loop, so tiles still waiting keep the phase
                    // open. Only after the last one launches does the current phase entity get a
                    // finish command.
                    _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
                }
            }
        }

        private float getPartyTimeTileForce()
        {
            var returnValue = _gameStateContext.gameConfig.data.partyTimeShootForce;
            return returnValue;
        }

        private float getPartyTimeTileScore()
        {
            // Passes null to GetPartyTimeScore and uses the returned value unchanged for every
            // tile in the batch.
            var returnValue = _context.scoreService.instance.GetPartyTimeScore(null);
            return returnValue;
        }
    }
}
