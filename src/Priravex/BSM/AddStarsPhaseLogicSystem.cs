/*
 * Starts the add-stars phase when a game-state phase entity with that id is activated and
 * unfinished. After a completed level whose star reward is not yet marked as shown, it calls
 * ShowStars on the current meta game mode. Otherwise it creates an AddStarsPhaseFinish command at
 * once, and AddStarsFinishedPhaseLogicSystem turns that command into the phase finish.
 */
using System.Collections.Generic;
using Entitas;
using Priravex.Common;
using UnityEngine;
using TelleFen;
using ZalvaNexLogic;

namespace Priravex.BSM
{
	/// <summary>
    /// phase on animate the added stars to the actual one.
    /// </summary>
    public sealed class AddStarsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;

        public AddStarsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(PhaseSchema.KeyAddStars);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            GameStateEntity entity = entities[0];
           
            // GetInt defaults to -1, so a missing key or any stored value up to 0 lets the stars
            // show; only a positive value skips them.
            if (Singleton<BlackboardImpl>.instance.transientData.gameplay.isLevelCompleted && PlayerPrefs.GetInt("star_reward_already_showed", -1) <= 0)
            {
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowStars();
            }else
            {
                _metaGameContext.CreateAddStarsPhaseFinishCommand();
            }
            
        }
    }
}
