/*
 * Runs the butterfly-booster show phase when an unfinished KeyShowButterflyBooster phase entity is
 * activated. If the blackboard's transient meta data requests the butterfly booster, the request
 * flag is cleared, freeBoosterUsed is reset to empty and the booster data is looked up. With data,
 * a timed game entity is created, and the phase stays open until
 * ShowButterflyBoosterFinishedPhaseLogicSystem sees its LifeTime removed. Without the request or
 * without data, the phase is finished immediately.
 */
using System.Collections.Generic;
using Entitas;
using Priravex.BSM;

namespace TelleFen
{
    public sealed class ShowButterflyBoosterPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;
        readonly GameStateContext _gameStateContext;
        
        public ShowButterflyBoosterPhaseLogicSystem(Contexts contexts): base(contexts.gameState)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished &&
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowButterflyBooster);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];

            // The flag is cleared as soon as it is read, so a later activation shows the booster
            // again only if the flag is set anew.
            if (BlackboardImpl.instance.transientData.meta.useBoosterButterfly)
            {
                BlackboardImpl.instance.transientData.meta.useBoosterButterfly = false;
                BlackboardImpl.instance.transientData.meta.freeBoosterUsed = string.Empty;
                
                var data = BoosterManagerImpl.instance.GetBoosterDataByType(BoosterType.Butterfly);

                if (data != null)
                {
                    createShowButterflyBoosterCommand(data);
                }
                else
                {
                    // The request flag has already been cleared, so missing booster data skips the
                    // show instead of retrying it.
                    _gameStateContext.CreatePhaseFinishCommand(
                        _gameStateContext.currentPhase.entity
                    );
                }
            }
            else
            {
                _gameStateContext.CreatePhaseFinishCommand(
                    _gameStateContext.currentPhase.entity
                );
            }
        }
        
        
        
        /// <summary>
        /// The command entity's LifeTime is the booster's showLifetime, and its
        /// ShowButterflyBooster component holds the two delays; removal of that LifeTime is what
        /// closes the phase.
        /// </summary>
        private void createShowButterflyBoosterCommand(BoosterData data)
        {
            var eCmd = _gameContext.CreateEntity();
            eCmd.AddLifeTime(data.showLifetime);
            eCmd.AddShowButterflyBooster(data.delayToShowEffect, data.delayToShowActions);
        }
    }
}
