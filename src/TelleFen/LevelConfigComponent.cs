/*
 * A Game-context component that carries level settings: the stage, character, shooter and
 * match-config ids, the total moves, the shooter and stage positions, and lists of win conditions,
 * lose conditions, power-ups and rechargeable power-ups.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    [Game]
    public sealed class LevelConfigComponent : IComponent
    {
        public string stageId;
        public string chatacterId;
        public string shooterId;
        public string matchConfigId;
        public int totalMoves;
        public Vector3 shooterPosition;
        public Vector3 stagePosition;
        public List<LevelWinConditionData> winConditions;
        public List<LevelLoseConditionData> loseConditions;
        public List<string> powerUps;
        public List<LevelRechargablePowerUpData> rechargeablePowerUps;
    }
}
