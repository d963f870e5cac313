/*
 * Turns layer-destroyed reports from gameplay into mission progress. Each report entry has a layer
 * type and amount. For every active destroy-layer mission, it finds the tier the player is on and
 * adds the amount for each token whose type equals that layer type.
 */
using System.Collections.Generic;
using BSF = TelleFen;
using Priravex.Common;
using GameDBLibrary;
using MetaMissions = GameDBLibrary.MetaMissions;
using UnityEngine;
using ZalvaNexLogic;
using ZalvaNex;

namespace Priravex.BSM
{
    public class MissionDestroyLayerProgressionController : MissionProgressionController
    {
        /// <summary>
        /// Category key used to find the active destroy-layer missions.
        /// </summary>
        public string missionTypeId = MissionCategorySchema.KeyDestroyLayer;

        protected override void BindEvents()
        {
            base.BindEvents();
            // Subscribes to a static gameplay event, so UnBindEvents must remove the same handler.
            BSF.GameplayGameMode.OnMissionLayerCheck += HandleOnMissionCheck;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            BSF.GameplayGameMode.OnMissionLayerCheck -= HandleOnMissionCheck;
        }

        /// <summary>
        /// Check the BSF layer destroy update.
        /// </summary>
        /// <param name="layerType"></param>
        /// <param name="amount"></param>
        protected void CheckLayerDestroyed(string layerType, int amount)
        {
            var activeMissions = ActiveMissionsOfType(missionTypeId);
            if (activeMissions != null && activeMissions.Count > 0)
            {
                foreach (var activeMission in activeMissions)
                {
                    // Mission definitions come from the catalog by id, and the player's tierId
                    // selects which tier's tokens apply.
                    var missionData = MetaMissionManager.instance.GetMetaMissionData(activeMission.id);

                    if (missionData != null)
                    {
                        foreach (var missionTierData in missionData.missionTiers)
                        {
                            if (missionTierData.id.Equals(activeMission.tierId))
                            {
                                List<MissionTokensData> tokensToChange = missionTierData.missionTokens;
                                if (tokensToChange != null && tokensToChange.Count > 0)
                                {
                                    foreach (var tokenToChange in tokensToChange)
                                    {
                                        // The match is by string equality of token type and layer
                                        // type. Progress is added once for each matching token.
                                        if (tokenToChange.type.Equals(layerType))
                                        {
                                            AddMissionProgression(activeMission.id, amount);
                                        }

                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        protected void HandleOnMissionCheck(List<BSF.LayerDestroyedData> layersDestroyed)
        {
            if (layersDestroyed != null && layersDestroyed.Count > 0)
            {
                // Each list entry is checked separately, so two entries of one layer type both add
                // progress.
                foreach (BSF.LayerDestroyedData layerDestroyed in layersDestroyed)
                {
                    CheckLayerDestroyed(layerDestroyed.layerType, layerDestroyed.amount);
                }
            }
        }
    }
}
