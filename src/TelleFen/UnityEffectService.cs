/*
 * Builds effect entities from effect data looked up by id, and starts them. CreateEffect is the
 * base: the directional and destination creators call it, then add direction, destination, speed
 * and target. ActivateEffect later marks the entity active, starts any configured camera shake and
 * gives non-looping effects a LifeTime. UpdateEffectSystem turns the removal of that LifeTime into
 * Finished. PreloadEffects loads each effect's resource ahead of use.
 */
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Creates effect entities from the effect data (asset, position, timing, sound); the effect
    /// systems then start, activate, time out and destroy them.
    /// </summary>
    public class UnityEffectService : IEffectService
    {
        private readonly GameContext _context;

        public UnityEffectService(Contexts contexts)
        {
            _context = contexts.game;
        }

        public GameEntity CreateEffect(string id, Vector3 position, IViewController parentView = null, bool playSound = true)
        {
            // An empty id and an unknown id both log a warning and return null, so callers must
            // check for null.
            EffectData data = string.IsNullOrEmpty(id) ? null : Singleton<DataManagerImpl>.instance.GetEffectData(id);
            if (data == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unknown effect: " + id);
                return null;
            }
            var entity = _context.CreateEntity();
            entity.AddPosition(position);
            // The source entity starts as null; time, loop and delay come straight from the data.
            entity.AddEffect(data.cameraShakeConfig != null ? data.cameraShakeConfig.id : null, data.time, data.loop, data.delay, null, data.soundConfig, playSound);
            entity.isWinConditionEffect = data.isWinConditionEffect;
            // Data marked unparented ignores any parent view.
            if (parentView != null && !data.unparented)
            {
                entity.AddParent(parentView);
            }
            entity.AddAsset(data.resourcePath);
            return entity;
        }

        public GameEntity CreateDirectionalEffect(string id, Vector3 position, Vector3 rotation, IViewController parentView = null, bool playSound = true)
        {
            var entity = CreateEffect(id, position, parentView, playSound);
            // The null-conditional call means an unknown id returns null instead of throwing.
            entity?.AddDirection(rotation);
            return entity;
        }

        public GameEntity CreateDestinyEffect(string id, Vector3 position, Vector3 destiny, float lifetime, float velocity, IViewController parentView = null, bool playSound = true, float delay = 0f)
        {
            var entity = CreateEffect(id, position, parentView, playSound);
            if (entity != null)
            {
                var effect = entity.effect;
                // Replaces the data's time with the given lifetime and forces loop off, so
                // ActivateEffect will give it a LifeTime. It keeps the later of the two delays: a
                // data delay of 0.2 and a delay argument of 0.5 give 0.5.
                entity.ReplaceEffect(effect.cameraShakeConfigId, lifetime, false, Mathf.Max(delay, effect.startDelay), effect.sourceEntity, effect.soundConfig, effect.playSound);
                entity.AddTileEffectDestiny(destiny);
                entity.AddVelocity(velocity);
                entity.AddTargetPosition(destiny, 0f);
            }
            return entity;
        }

        public GameEntity CreateDestroyColorEffect(string id, Vector3 position, Vector3 destiny, float lifetime, float velocity, TileColor color, IViewController parentView = null, bool playSound = true, float delay = 0f)
        {
            return CreateDestinyEffect(id, position, destiny, lifetime, velocity, parentView, playSound, delay);
        }

        /// <summary>
        /// Starts the effect: it becomes active, shakes the camera when configured and, unless it
        /// loops, lives for its time.
        /// </summary>
        public void ActivateEffect(GameEntity entity)
        {
            // An already activated effect is not shaken or timed a second time.
            if (entity == null || !entity.hasEffect || entity.isActivated)
            {
                return;
            }
            entity.isActivated = true;
            string shakeId = entity.effect.cameraShakeConfigId;
            // The shake needs both a shake id and a camera entity; an id with no shake data is
            // ignored.
            if (!string.IsNullOrEmpty(shakeId) && _context.hasCamera)
            {
                var shake = Singleton<DataManagerImpl>.instance.GetCameraShakeConfigData(shakeId);
                if (shake != null)
                {
                    _context.cameraEntity.ReplaceCameraShake(shake.duration, shake.amount, shake.uiAmount, shake.frequency);
                }
            }
            if (!entity.effect.loop)
            {
                // A negative lifetime is clamped to 0.
                entity.ReplaceLifeTime(Mathf.Max(0f, entity.effect.lifeTime));
            }
        }

        public void PreloadEffects()
        {
            var effects = Singleton<DataManagerImpl>.instance.GetEffectsData();
            if (effects == null)
            {
                return;
            }
            foreach (var data in effects)
            {
                // Entries without a resource path are skipped, and the loaded object is not stored
                // here.
                if (data != null && !string.IsNullOrEmpty(data.resourcePath))
                {
                    Resources.Load(data.resourcePath);
                }
            }
        }
    }
}
