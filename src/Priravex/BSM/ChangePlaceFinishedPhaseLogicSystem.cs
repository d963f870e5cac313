/*
 * Ends the change-place phase when a PlaceChangeFinish component is added. If the unique place
 * entity is flagged for a change and has a live animator, it fires the transition trigger, clears
 * the flag, plays the place's zone sound and empties the blackboard's unlocked place id. In every
 * case the command entity is consumed and destroyed and the current phase is finished.
 */
using Entitas;
using ZalvaNex;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;
using TelleFen;

namespace Priravex.BSM
{
	public sealed class ChangePlaceFinishedPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly MetaGameContext _metaGameContext;
        readonly GameStateContext _gameStateContext;

        public ChangePlaceFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _metaGameContext = contexts.metaGame;
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.PlaceChangeFinish.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
			MetaGameEntity entity = entities[0];

			/// we start the transition between places
			
            MetaGameEntity placeEntity = _metaGameContext.placeEntity;
            // If any of these checks fails, the transition is skipped, but the phase still
            // finishes below.
            if (placeEntity != null && placeEntity.isChangePlace && placeEntity.hasAnimator && placeEntity.animator.instance != null)
            {
                placeEntity.animator.instance.SetTrigger("transition");
				placeEntity.isChangePlace = false;
                // place.id is read without a hasPlace check, so a flagged place entity needs a
                // place component; a missing PlaceData only skips the sound.
                PlaceData placeData = Singleton<DataManagerImpl>.instance.GetPlaceData(placeEntity.place.id);
                if (placeData != null)
                {
                    Singleton<SoundManagerImpl>.instance.PlaySound(placeData.zoneTrigger);
                }
				
				Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId = string.Empty;
            }
			
			entity.isConsumed = true;
			entity.isDestroyed = true;

			_gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
