/*
 * Handles the show-character phase when an unfinished KeyShowCharacter phase entity is activated.
 * While a meta-game mode is active, it looks up the story data for the player's current level and
 * advances that story's PlayerPrefs value from 1 to 2. It then flags the phase entity
 * ShowCharacterFinishedPhase, which ShowCharacterFinishedPhaseLogicSystem turns into a finish
 * command.
 */
using System.Collections.Generic;
using Entitas;
using Priravex.BSM;
using UnityEngine;

namespace TelleFen
{
    public sealed class ShowCharacterPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        public ShowCharacterPhaseLogicSystem(Contexts contexts): base(contexts.gameState)
        {
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return  entity.hasPhase && 
                    !entity.isFinished &&
                    entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowCharacter);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            if (MetaGameManagerImpl.instance.CurrentMetaGameGameMode != null)
            {
                var currentLevelId = PlayerManagerImpl.instance.GetCurrentPlayerCurrentLevelId();
                
                var currentLevelStoryValue = 0;
                
                // A null result means the level has no story data, and no preference is touched.
                var storyData = StoryManagerImpl.instance.GetStoryDataLevel(currentLevelId, false);

                if (storyData != null)
                {
                    // The preference is keyed by the story id and reads 0 when unset. Example: a
                    // stored 1 becomes 2 and is written back, while 0 or 2 is left unchanged.
                    currentLevelStoryValue = PlayerPrefs.GetInt(storyData.id, 0);
                    
                    // both character and story were watched

                    if (currentLevelStoryValue == 1)
                    {
                        currentLevelStoryValue = 2;
                        PlayerPrefs.SetInt(storyData.id,currentLevelStoryValue);
                    }
                }
            }
            
            var e = entities[0];
            
            // The flag is set whether or not a meta-game mode or story exists, so the phase always
            // moves on.
            e.isShowCharacterFinishedPhase = true;
        }
    }
}
