/*
 * Turns mission rows from the game database into MetaMissionData objects. GetById looks a row up
 * by key. GetValues and GetIds run base-class helpers over all mission rows. Convert copies the
 * mission fields and builds one tier record per non-null tier, with its reward product, thumbnail
 * and token list. Each lookup returns null when no game database is set.
 */
using ZalvaNex;
using TelleFen;
using UnityEngine;
using System.Collections.Generic;

namespace Priravex.BSM
{
	public class MetaMissionDataController : DataController<MetaMissionData, Mission>
	{
		public MetaMissionDataController() : base ()
		{
		}

		/// <summary>
		/// Returns null for null input; a mission with no tiers still yields data with an empty
		/// tier list.
		/// </summary>
		public override MetaMissionData Convert(Mission dbData)
		{
			MetaMissionData result = null;
			
			if (dbData !=null) {
				result = new MetaMissionData ();
				result.id = dbData.Name;
				result.categoryId = dbData.categoryKeyVal;
				result.canBeInitial = dbData.canBeInitialVal;
				result.levelToUnlock = dbData.levelToActivateKeyVal;
				List<MissionTier> tiers = dbData.tiersVal;
				if(tiers !=null && tiers.Count > 0){
					foreach(MissionTier tier in tiers){
						// Null tiers are skipped, so missionTiers can be shorter than the source
						// list.
						if (tier != null) {
							MissionTierData tierData = new MissionTierData ();
							
							// A reward record is always created, so a tier without a reward still
							// gets a reward object with a default product id.
							MissionRewardData rewardData = new MissionRewardData ();
							MissionReward reward = tier.rewardsVal;
							if (reward!=null) {
								rewardData.productId = reward.productsKeyVal;
							}
							tierData.missionReward = rewardData;
							
							tierData.id = tier.Name;
							tierData.description = tier.descriptionVal;
							tierData.name = tier.nameVal;
							tierData.isSkippable = tier.isSkipableVal;
							tierData.maxLevel = tier.maxLevelVal;
							tierData.minLevel = tier.minLevelVal;
							tierData.isRepeatable = tier.isRepeatableVal;
							tierData.autoCompletePrice = tier.autoCompletedPriceVal;
							tierData.missionPoints = tier.missionPointsVal;
							tierData.timeToAccomplish = tier.timeToAccomplishVal;
							
							// The token list starts empty, so a tier without tokens still has a
							// non-null list.
							tierData.missionTokens = new List<MissionTokensData> ();

							tierData.thumbnail = ThumbnailData.CreateFromThumbnail(tier.thumbnailVal);
							
							List<MissionToken> tokens = tier.tokensVal;
							if (tokens != null && tokens.Count > 0) {
								foreach (MissionToken token in tokens) {
									// Null tokens are skipped.
									if (token != null) {
										MissionTokensData tokenData = new MissionTokensData ();
										tokenData.type = token.typeKeyVal;
										tokenData.amount = token.amountVal;
			
										// Info is read only when its key is set; otherwise the
										// token's info stays unset.
										if(token.infoKeyVal != null){
											MissionTokenInfo info = token.infoVal;
											if (info != null) {
												MissionTokenInfoData infoData = new MissionTokenInfoData();
												infoData.tileColor = info.tileColorVal;
												infoData.tileType = info.tileTypeVal;
												tokenData.info = infoData;
											}
										}
										tierData.missionTokens.Add (tokenData);
									}
								}
							}
							
							result.missionTiers.Add (tierData);
						}
					}
				}
			}
			return result;
		}

		public override Mission GetById(string id)
		{
			Mission result = null;
			// Get game db data.
			if(gameDB!=null){
				gameDB.MissionTable.TryGetByKey(id, out result);
			}
			
			return result;
		}

		public override List<MetaMissionData> GetValues()
		{
			return gameDB != null ? this.GetValues(gameDB.MissionTable.GetRows()) : null;
		}
		
		public override List<string> GetIds() 
		{
			return gameDB != null ? this.GetDBIds(gameDB.MissionTable.GetRows()) : null;
		}

		/// <summary>
		/// The method has no body, so converted data is returned exactly as Convert built it.
		/// </summary>
		protected override void AddExtraData(MetaMissionData data)
		{
			// No extra data to add to MetaMissionData
		}
	}
}
