/*
 * Starts a metagame game mode by id. If the context's unique game mode is missing or has another
 * id, the mode's data is fetched from the data manager. When that data is metagame game mode data,
 * it replaces the unique component with its id and turn list. The first turn in the list is then
 * issued as a change-turn command, and the start command is flagged destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using TelleFen;

namespace Priravex.BSM
{
    public sealed class MetaGameModeStartSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
	
        public MetaGameModeStartSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.MetaGameModeStart.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                GameStateEntity metaGameModeEntity = getMetaGameModeEntity(e.metaGameModeStart.gameModeId);
                startFirstTurn(metaGameModeEntity);
                
                e.isDestroyed = true;
            }
        }

        private GameStateEntity getMetaGameModeEntity(string metaGameModeId)
        {
            // A game mode already loaded with the same id is reused without reloading its data.
            if (!_context.hasMetagameGameMode || !_context.metagameGameMode.id.Equals(metaGameModeId))
            {
                GameModeData gameModeData = Singleton<DataManagerImpl>.instance.GetGameModeData(metaGameModeId);
                // Data that is null or not metagame game mode data leaves the unique component
                // unchanged.
                if (gameModeData != null && gameModeData is MetagameGameModeData)
                {
                    MetagameGameModeData data = (MetagameGameModeData)gameModeData;
                    // Only the id and turns come from the data; the last two arguments are set to
                    // empty strings.
                    _context.ReplaceMetagameGameMode(data.id, data.turns, string.Empty, string.Empty);
                }
            }
            return _context.metagameGameModeEntity;
        }
        
        private void startFirstTurn(GameStateEntity metaGameModeEntity)
        {
            if (metaGameModeEntity != null && metaGameModeEntity.hasMetagameGameMode &&
                metaGameModeEntity.metagameGameMode.turns != null && metaGameModeEntity.metagameGameMode.turns.Count>0)
            {
                string firstTurnId = metaGameModeEntity.metagameGameMode.turns[0];
                // Example: with turns [intro, battle], intro is sent to
                // MetaGameModeChangeTurnSystem as the first turn.
                _context.CreateGameModeChangeTurnCommand(firstTurnId);
            }
            else
            {
                // Reached when no game mode entity exists or its turn list is null or empty; no
                // turn starts.
                Debug.LogWarning("[" + GetType().Name + "] Unable to start game mode. It is NULL or it has no turns.");
            }
        }
    }
}
