using System;
using System.Collections.Generic;
using Priravex.Common.Data;

namespace TelleFen
{
    /// <summary>
    /// A stage prefab with its background, base, decoration elements, obstacles and tile
    /// collector zone.
    /// </summary>
    [Serializable]
    public class StageData : DBDataResource
    {
        public string backgroundResourcePath;
        public string baseResourcePath;
        public List<StageElementData> elements = new List<StageElementData>();
        public List<StageObstacleData> obstacles = new List<StageObstacleData>();
        public TileCollectorZoneData tileCollectorZone;
    }

    [Serializable]
    public class TileCollectorZoneData : DBDataResource
    {
        public TileCollectorData tileCollector;
    }

    [Serializable]
    public class TileCollectorAnimationData
    {
        public string collectAnimationId;
        public string doubleCollectAnimationId;
    }

    [Serializable]
    public class CharacterData : DBDataResource
    {
        public string gameName;
        public string thumbnailPath;
    }

    /// <summary>
    /// Animator triggers of a character; the row key is the character id.
    /// </summary>
    [Serializable]
    public class CharacterAnimationData : DBData
    {
        public string levelCompleted;
        public string levelFailed;
        public string move;
        public string moveFailed;
        public string moveSuccess;
    }

    [Serializable]
    public class EffectData : DBDataResource
    {
        public float time;
        public float delay;
        public bool loop;
        public bool unparented;
        public bool isWinConditionEffect;
        public CameraShakeConfigData cameraShakeConfig;
        public EffectSoundConfigData soundConfig;
    }

    [Serializable]
    public class PopUpData : DBDataResource
    {
        public Priravex.Common.UI.PopUpType popUpType;
    }

    [Serializable]
    public class PhaseData
    {
        public string id;
        public float startDelay;
    }

    public enum BoosterType { Butterfly, Explosive, Moves, MoreInventory }

    /// <summary>
    /// Kind of a camera config; the CameraConfig rows carry none, so every config is Default.
    /// </summary>
    public enum CameraType { Default }

    [Serializable]
    public class BoosterData : DBData
    {
        public BoosterType type;
        public string gameName;
        public string description;
        public ThumbnailData thumbnail;
        public ThumbnailData lockedThumbnail;
        public EffectData showEffect;
        public float showLifetime;
        public float delayToShowEffect;
        public float delayToShowActions;
        /// <summary>
        /// How many tiles the booster changes.
        /// </summary>
        public int amount;
    }
}
