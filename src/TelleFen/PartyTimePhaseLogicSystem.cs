using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// Reacts when the party-time phase entity becomes activated; it starts the game mode's party
    /// time and issues a party-time command on the game context, but does not itself finish the
    /// phase: the last ball the shooter fires does (ShootPartyTimeTilesDelaySystem), or, with no
    /// move left, the shooter's preparation (ShooterPreparePendingShooterTilesSystem).
    /// </summary>
    public sealed class PartyTimePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _context;

        public PartyTimePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished
                                   && entity.phase.id.Equals(PhaseSchema.KeyPartyTime);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Only the first collected entity is used, so this relies on at most one party-time
            // phase being activated per frame.
            var phaseEntity = entities[0];

            var gameMode = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode;
            // The game mode is notified before the command is created, so its state is already set
            // when the command systems run.
            gameMode.PartyTime();

            _context.CreatePartyTimeCommand();
        }
    }
}
