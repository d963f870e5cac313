/*
 * A serializable, JSON-mapped level definition. It holds the ids of the stage, character, shooter
 * and match config, two positions, a move budget, three star values, a maximum score, and lists of
 * win conditions, lose conditions, power-ups, rechargeable power-ups and boosters. The constructor
 * gives every field a non-null default. Clone builds an independent top-level copy, and getItemIds
 * returns the board ids that EditorHelper supplies.
 */
using System;
using System.Collections.Generic;
using TelleFen.Editor;
using Newtonsoft.Json;
using UnityEngine;

namespace TelleFen
{
    [Serializable]
    public class LevelConfig : ICloneable, IEnumeration
    {
        /// <summary>
        /// The JsonProperty names are the keys used in serialized data. Renaming a C# field keeps
        /// the key, but changing one of these strings breaks the reading of existing JSON.
        /// </summary>
        [EnumType( typeof(StageData), false), JsonProperty("sId")]
        public string stageId;
        
        [EnumType( typeof(CharacterData), false), JsonProperty("cId")]
        public string characterId;
        
        [EnumType( typeof(ShooterData), false), JsonProperty("shId")]
        public string shooterId;
        
        [JsonProperty("shP")]
        public Vector3 shooterPosition;
        
        [JsonProperty("stP")]
        public Vector3 stagePosition;
        
        [EnumType( typeof(MatchConfigData), false), JsonProperty("mcId")]
        public string matchConfigId;
        
        [JsonProperty("mxM")]
        public int totalMoves;
        
        [JsonProperty("wC")]
        public List<LevelWinConditionData> winConditions;
        
        [JsonProperty("lC")]
        public List<LevelLoseConditionData> loseConditions;
        
        [JsonProperty("sTa")]
        public int star1;
        
        [JsonProperty("sTb")]
        public int star2;
        
        [JsonProperty("sTc")]
        public int star3;
        
        [JsonProperty("mXp")]
        public int maxScore;
        
        [JsonProperty("pU"),  EnumType( typeof(PowerUpData), false)]
        public List<string> powerUps;
        
        [JsonProperty("rPu")]
        public List<LevelRechargablePowerUpData> rechargablePowerUp;
        
        [JsonProperty("bT")]
        public List<string> boosters;

        /// <summary>
        /// The defaults are empty strings, zeros, zero vectors and empty lists, so a freshly built
        /// config never holds a null.
        /// </summary>
        public LevelConfig()
        {
            stageId = string.Empty;
            characterId = string.Empty;
            shooterId = string.Empty;
            matchConfigId = string.Empty;
            star1 = 0;
            star2 = 0;
            star3 = 0;
            maxScore = 0;
            totalMoves = 0;
            shooterPosition = new Vector3();
            stagePosition = new Vector3();
            winConditions = new List<LevelWinConditionData>();
            loseConditions = new List<LevelLoseConditionData>();
            powerUps = new List<string>();
            rechargablePowerUp = new List<LevelRechargablePowerUpData>();
            boosters = new List<string>();
        }

        /// <summary>
        /// The copy is shallow below the top level. Each list is new, but it holds the same
        /// LevelWinConditionData, LevelLoseConditionData and LevelRechargablePowerUpData objects as
        /// the source, so editing an element changes both configs.
        /// </summary>
        public object Clone()
        {
            var data = new LevelConfig();
            data.characterId = characterId;
            data.shooterId = shooterId;
            data.stageId = stageId;
            data.matchConfigId = matchConfigId;
            data.totalMoves = totalMoves;
            data.star1 = star1;
            data.star2 = star2;
            data.star3 = star3;
            data.maxScore = maxScore;
            // Vector3 is a struct, so the positions are copied by value.
            data.shooterPosition = shooterPosition;
            data.stagePosition = stagePosition;
            data.winConditions = new List<LevelWinConditionData>();
            // A null or empty source list produces an empty list in the clone. For example, if
            // winConditions is null on the source, data.winConditions ends up with Count 0 rather
            // than null.
            if (winConditions != null && winConditions.Count > 0)
            {
                data.winConditions.AddRange(winConditions);
            }
            
            data.loseConditions = new List<LevelLoseConditionData>();
            if (loseConditions != null && loseConditions.Count > 0)
            {
                data.loseConditions.AddRange(loseConditions);
            }
            
            data.powerUps = new List<string>();
            if (powerUps != null && powerUps.Count > 0)
            {
                // Strings are immutable, so the copied power-up and booster id lists are fully
                // independent of the source.
                data.powerUps.AddRange(powerUps);
            } 
            
            data.rechargablePowerUp  = new List<LevelRechargablePowerUpData>();
            if (rechargablePowerUp != null && rechargablePowerUp.Count > 0)
            {
                data.rechargablePowerUp.AddRange(rechargablePowerUp);
            }
            
            data.boosters = new List<string>();
            if (boosters != null && boosters.Count > 0)
            {
                data.boosters.AddRange(boosters);
            }
            
            return data;
        }

        public string[] getItemIds()
        {
            return EditorHelper.getBoardIds();
        }
    }
}
