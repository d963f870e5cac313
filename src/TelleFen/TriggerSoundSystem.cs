using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// Plays, through the sound service, the trigger that an entity's sound config names when the
    /// watched component is added.
    /// </summary>
    public abstract class TriggerSoundSystem : ReactiveSystem<GameEntity>
    {
        protected readonly GameContext _context;
        protected abstract IMatcher<GameEntity> trigger { get; }

        protected TriggerSoundSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(trigger.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected abstract string getSoundId(GameEntity entity);

        protected override void Execute(List<GameEntity> entities)
        {
            if (!_context.hasSoundService || _context.soundService.instance == null)
            {
                return;
            }
            foreach (var e in entities)
            {
                string soundId = getSoundId(e);
                if (!string.IsNullOrEmpty(soundId))
                {
                    _context.soundService.instance.PlaySound(soundId);
                }
            }
        }

        /// <summary>
        /// The sound config of a tile, or of the tile attached to a cell.
        /// </summary>
        protected static TileSoundConfigData tileSound(GameEntity entity)
        {
            if (entity != null && !entity.hasTile && entity.hasAttached)
            {
                entity = entity.attached.entity;
            }
            return entity != null && entity.hasTile ? entity.tile.soundConfig : null;
        }

        protected ShooterSoundConfigData shooterSound()
        {
            return _context.hasShooter ? _context.shooter.soundConfig : null;
        }
    }
}
