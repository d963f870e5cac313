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

    public sealed class EffectPlayedSoundSystem : TriggerSoundSystem
    {
        public EffectPlayedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Activated;
        protected override string getSoundId(GameEntity e) { return e.hasEffect && e.effect.playSound && e.effect.soundConfig != null ? e.effect.soundConfig.startTrigger : null; }
    }

    public sealed class EffectFinishedSoundSystem : TriggerSoundSystem
    {
        public EffectFinishedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Finished;
        protected override string getSoundId(GameEntity e) { return e.hasEffect && e.effect.playSound && e.effect.soundConfig != null ? e.effect.soundConfig.finishTrigger : null; }
    }

    public sealed class PowerUpActivatedSoundSystem : TriggerSoundSystem
    {
        public PowerUpActivatedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.PowerUpActivate;
        protected override string getSoundId(GameEntity e)
        {
            var data = Singleton<DataManagerImpl>.instance.GetPowerUpData(e.powerUpActivate.powerUpId);
            return data != null && data.soundConfig != null ? data.soundConfig.activateTrigger : null;
        }
    }

    /// <summary>
    /// Cancelling a power-up gives the normal ball back, so it sounds like a ball swap.
    /// </summary>
    public sealed class PowerUpCancelledSoundSystem : TriggerSoundSystem
    {
        public PowerUpCancelledSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.PowerUpDisable;
        protected override string getSoundId(GameEntity e) { return shooterSound()?.swapBallTrigger; }
    }

    public sealed class ShooterShootSoundSystem : TriggerSoundSystem
    {
        public ShooterShootSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.ShooterShoot;
        protected override string getSoundId(GameEntity e)
        {
            var target = e.shooterShoot.target;
            return target != null && target.isPowerUpTile ? shooterSound()?.shootPowerUpTrigger : shooterSound()?.shootTrigger;
        }
    }

    public sealed class ShooterSwapTileSoundSystem : TriggerSoundSystem
    {
        public ShooterSwapTileSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.ShooterChangeTile;
        protected override string getSoundId(GameEntity e) { return shooterSound()?.swapBallTrigger; }
    }

    /// <summary>
    /// A moving tile hitting a side bound plays the wall bounce, anything else the bounce.
    /// </summary>
    public sealed class TileCollisionSoundSystem : TriggerSoundSystem
    {
        public TileCollisionSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Collision;
        protected override string getSoundId(GameEntity e)
        {
            var other = e.collision.other;
            bool wall = other != null && (other.isLeftBound || other.isRightBound);
            var sound = e.hasTile ? e.tile.soundConfig : null;
            return sound == null ? null : wall ? sound.wallBounceTrigger : sound.bounceTrigger;
        }
    }

    public sealed class TileAttachedSoundSystem : TriggerSoundSystem
    {
        public TileAttachedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileAttach;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileAttach.tileEntity)?.attachTrigger; }
    }

    public sealed class TileMatchedSoundSystem : TriggerSoundSystem
    {
        public TileMatchedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileMatch;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileMatch.tile)?.matchedTrigger; }
    }

    public sealed class TileDamagedSoundSystem : TriggerSoundSystem
    {
        public TileDamagedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDamage;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDamage.tile)?.damageTrigger; }
    }

    public sealed class TileDetachedSoundSystem : TriggerSoundSystem
    {
        public TileDetachedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDetach;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDetach.entity)?.detachTrigger; }
    }

    public sealed class TileDestroyedSoundSystem : TriggerSoundSystem
    {
        public TileDestroyedSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.TileDestroy;
        protected override string getSoundId(GameEntity e) { return tileSound(e.tileDestroy.tileEntity)?.destroyTrigger; }
    }

    public sealed class StageObstacleHitSoundSystem : TriggerSoundSystem
    {
        public StageObstacleHitSoundSystem(Contexts contexts) : base(contexts) { }
        protected override IMatcher<GameEntity> trigger => GameMatcher.Collision;
        protected override string getSoundId(GameEntity e)
        {
            var other = e.collision.other;
            return other != null && other.hasStageObstacleData && other.stageObstacleData.soundConfig != null ? other.stageObstacleData.soundConfig.hitTrigger : null;
        }
    }
}
