/*
 * Data for one game event: id, start and end dates as strings, type, text and image configuration,
 * sprites, map, recipe, checkpoint flag, daily challenge and reward references, and its list of
 * levels. The constructor gives every string field an empty value and creates new text, image and
 * list objects, so a fresh instance has no null strings or collections. The sprites start null.
 * Clone builds a new instance from the same field values.
 */
using System;
using System.Collections.Generic;
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    public class GameEventData : ICloneable
    {
        public string id;
        public string startDate;
        public string endDate;
        /// <summary>
        /// Left at 0 by the constructor.
        /// </summary>
        public int type;
        public RemoteEventsConfigData.RemoteEventConfigTextData textData;
        public RemoteEventsConfigData.RemoteEventConfigImageData imageData;
        public Sprite eventIcon;
        public Sprite eventBanner;
        public Sprite shortBanner;
        public Sprite activeBanner;
        public string mapId;
        public string recipeId;
        public bool useCheckpoint;
        public string dailyChallengeId;
        public string dailyChallengeData;
        public string rewardId;

        /// <summary>
        /// Starts as an empty list, never null after construction.
        /// </summary>
        public List<LevelJson> levelsList;

        public GameEventData()
        {
            id = String.Empty;
            startDate = String.Empty;
            endDate = String.Empty;
            textData = new RemoteEventsConfigData.RemoteEventConfigTextData();
            imageData = new RemoteEventsConfigData.RemoteEventConfigImageData();
            mapId = String.Empty;
            recipeId = String.Empty;
            useCheckpoint = false;
            dailyChallengeData = String.Empty;
            dailyChallengeId = String.Empty;
            rewardId = String.Empty;
            levelsList = new List<LevelJson>();
            
            //Art related
            eventIcon = null;
            // Art references start null, unlike the data fields above.
            eventBanner = null;
            shortBanner = null;
            activeBanner = null;
        }

        /// <summary>
        /// The copy is shallow: textData, imageData and levelsList are shared with the source, so
        /// mutating them affects both.
        /// </summary>
        public virtual object Clone()
        {
            // All seventeen fields are copied, with sprites and the list assigned by reference, so
            // the clone matches the source field for field.
            return new GameEventData() { id = id, endDate = endDate, startDate = startDate, imageData = imageData, textData = textData, type = type, useCheckpoint = useCheckpoint, recipeId = recipeId, dailyChallengeData = dailyChallengeData, dailyChallengeId = dailyChallengeId, rewardId = rewardId, levelsList = levelsList, activeBanner = activeBanner, eventIcon = eventIcon, eventBanner = eventBanner, shortBanner = shortBanner, mapId = mapId };
        }
    }
}
