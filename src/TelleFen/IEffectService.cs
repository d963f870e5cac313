/*
 * Creates effect entities by id at a position: plain, rotated, travelling toward a destination, or
 * coloured by TileColor. Each can be parented and plays sound by default. Further calls activate
 * an effect entity and preload effects.
 */
using UnityEngine;

namespace TelleFen {
    public interface IEffectService
    {
        GameEntity CreateEffect(string id, Vector3 position, IViewController parentView = null, bool playSound = true);
        GameEntity CreateDirectionalEffect(string id, Vector3 position, Vector3 rotation, IViewController parentView = null, bool playSound = true);
        /// <summary>
        /// Adds a destiny, lifetime and velocity, plus a delay defaulting to 0f.
        /// </summary>
        GameEntity CreateDestinyEffect(string id, Vector3 position, Vector3 destiny, float lifetime, float velocity, IViewController parentView = null, bool playSound = true, float delay = 0f);
        GameEntity CreateDestroyColorEffect(string id, Vector3 position, Vector3 destiny, float lifetime, float velocity, TileColor color, IViewController parentView = null, bool playSound = true, float delay = 0f);
        void ActivateEffect(GameEntity entity);
        void PreloadEffects();
    }
}
