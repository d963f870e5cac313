/*
 * Reacts to CharacterInitialize being added. It reads the game config from the static
 * Contexts.sharedInstance rather than the injected contexts, asks the one character service entity
 * to build a character from the level config's chatacterId and stagePosition, and parents the
 * result to the level entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Places the level's character (when characters are enabled) at the stage position and
    /// clears the CharacterInitialize flag.
    /// </summary>
    public sealed class CharacterInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _characterServices;

        public CharacterInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _characterServices = _context.GetGroup(GameMatcher.CharacterService);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CharacterInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCharacterInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var level = _context.levelEntity;
            // Entitas GetSingleEntity returns null for an empty group and throws if more than one
            // CharacterService entity exists.
            var serviceEntity = _characterServices.GetSingleEntity();
            var config = Contexts.sharedInstance.gameState.hasGameConfig ? Contexts.sharedInstance.gameState.gameConfig.data : null;
            // Any missing piece, or characterEnable being false, skips creation silently; the
            // flags below are still cleared.
            if (serviceEntity != null && config != null && config.characterEnable && level != null && level.hasLevelConfig)
            {
                var service = serviceEntity.characterService.instance;
                var character = service.GetNewGameCharacterEntity(service.GetCharacterData(level.levelConfig.chatacterId), level.levelConfig.stagePosition);
                if (character != null)
                {
                    character.SetParentEntity(level);
                }
            }
            // Every collected entity is reset, so setting CharacterInitialize again later triggers
            // this system once more.
            foreach (var e in entities)
            {
                e.isCharacterInitialize = false;
            }
        }
    }
}
