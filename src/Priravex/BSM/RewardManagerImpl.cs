/*
 * Picks and grants product rewards. GetReward(RewardProbabilityData) makes a weighted random draw
 * over thirteen rarity weights to choose a RewardRarity. It then calls GetReward(RewardRarity),
 * which picks uniformly among cached rewards of that rarity from either the mission pool or the
 * level pool. fillRewardLists reloads the rewards from DataManager and splits them into those two
 * pools whenever any cached list is empty. The AddRewardToCurrentPlayer overloads hand the chosen
 * reward to PlayerManager, and ApplyReward forwards to StoreManager.ApplyItem. InitControllers
 * seeds UnityEngine.Random with the current time.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Priravex.Common;
using Priravex.Common.Data;
using Priravex.Common.UI;
using TelleFen;

namespace Priravex.BSM {
  public class RewardManagerImpl : Manager {
    public static RewardManagerImpl instance { get { return Singleton<RewardManagerImpl>.instance; } }
    /// <summary>
    /// Full reward list as last loaded from DataManager; the other two lists are split from it.
    /// </summary>
    protected List<ProductRewardData> allRewards;

    /// <summary>
    /// Rewards whose isMissionReward flag is set.
    /// </summary>
    protected List<ProductRewardData> missionRewards;

    /// <summary>
    /// Rewards whose isMissionReward flag is not set.
    /// </summary>
    protected List<ProductRewardData> levelRewards;

    // CONSTRUCTORS
    public RewardManagerImpl() {}

    // PROTECTED
    protected override void BindEvents() {
      base.BindEvents();
    }
    protected override void UnBindEvents() {
      base.UnBindEvents();
    }
    protected override void LoadData() {
      LoadControllers();
      // Fills the reward caches when data loads; GetReward refills them again whenever one is
      // empty.
      fillRewardLists();
    }
    protected override void InitControllers() {
      base.InitControllers();
      // Seeds Unity's shared random generator, which also affects other users of
      // UnityEngine.Random. The cast keeps only the low 32 bits of the file time in an unchecked
      // context.
      UnityEngine.Random.InitState((int)DateTime.Now.ToFileTimeUtc());
    }

    // PUBLIC
    public ProductRewardData GetReward(RewardProbabilityData rewardProbability, bool isMissionReward = false) {
      ProductRewardData productReward = null;

      // The loop runs while keepIterate is false. A null input, all-zero weights or a matched
      // bucket ends it; if no bucket matches the draw, the loop draws again.
      bool keepIterate = false;
      // Wood is the result when the probability data is null or no weight is positive.
      RewardRarity rarity = RewardRarity.Wood;
      while(!keepIterate) {
        if(rewardProbability != null) {
          if(rewardProbability.woodProbability > 0 ||
            rewardProbability.silverProbability > 0 ||
            rewardProbability.goldProbability > 0 ||
            rewardProbability.platinumProbability > 0 ||
            rewardProbability.diamondProbability > 0 ||
            rewardProbability.s1Probability > 0 ||
            rewardProbability.s2Probability > 0 ||
            rewardProbability.s3Probability > 0 ||
            rewardProbability.s4Probability > 0 ||
            rewardProbability.s5Probability > 0 ||
            rewardProbability.s6Probability > 0 ||
            rewardProbability.s7Probability > 0 ||
            rewardProbability.s8Probability > 0) {
            // Total weight; the draw is taken from 0 to this sum.
            float maxProbability = rewardProbability.diamondProbability +
              rewardProbability.goldProbability +
              rewardProbability.platinumProbability +
              rewardProbability.silverProbability +
              rewardProbability.woodProbability +
              rewardProbability.s1Probability +
              rewardProbability.s2Probability +
              rewardProbability.s3Probability +
              rewardProbability.s4Probability +
              rewardProbability.s5Probability +
              rewardProbability.s6Probability +
              rewardProbability.s7Probability +
              rewardProbability.s8Probability;

            // Unity's float Range includes both ends, so the draw can equal maxProbability.
            float randomFactor = UnityEngine.Random.Range(0f, maxProbability);
            float currentProbability = 0f;

            // Buckets are tested in a fixed order, s1 to s8 then wood, silver, gold, platinum and
            // diamond, adding each positive weight to a running sum. Example with s1=20, wood=50,
            // gold=30 (total 100): a draw of 15 gives Chest1S, 45 gives Wood and 85 gives Gold.
            // Zero weights are skipped, so they never win.
            if(rewardProbability.s1Probability > 0) {
              currentProbability += rewardProbability.s1Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest1S;
                // This break leaves the while loop directly.
                break;
              }
            }

            if(rewardProbability.s2Probability > 0) {
              currentProbability += rewardProbability.s2Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest2S;
                break;
              }
            }

            if(rewardProbability.s3Probability > 0) {
              currentProbability += rewardProbability.s3Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest3S;
                break;
              }
            }

            if(rewardProbability.s4Probability > 0) {
              currentProbability += rewardProbability.s4Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest4S;
                break;
              }
            }

            if(rewardProbability.s5Probability > 0) {
              currentProbability += rewardProbability.s5Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest5S;
                break;
              }
            }

            if(rewardProbability.s6Probability > 0) {
              currentProbability += rewardProbability.s6Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest6S;
                break;
              }
            }

            if(rewardProbability.s7Probability > 0) {
              currentProbability += rewardProbability.s7Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest7S;
                break;
              }
            }

            if(rewardProbability.s8Probability > 0) {
              currentProbability += rewardProbability.s8Probability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Chest8S;
                break;
              }
            }

            if(rewardProbability.woodProbability > 0) {
              currentProbability += rewardProbability.woodProbability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Wood;
                break;
              }
            }

            if(rewardProbability.silverProbability > 0) {
              currentProbability += rewardProbability.silverProbability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Silver;
                break;
              }
            }

            if(rewardProbability.goldProbability > 0) {
              currentProbability += rewardProbability.goldProbability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Gold;
                break;
              }
            }

            if(rewardProbability.platinumProbability > 0) {
              currentProbability += rewardProbability.platinumProbability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Platinum;
                break;
              }
            }

            if(rewardProbability.diamondProbability > 0) {
              currentProbability += rewardProbability.diamondProbability;
              if(randomFactor <= currentProbability) {
                keepIterate = true;
                rarity = RewardRarity.Diamond;
                break;
              }
            }
          } else {
            keepIterate = true;
          }
        } else {
          keepIterate = true;
        }
      }

      // Can return null when the chosen pool holds no reward of that rarity.
      productReward = GetReward(rarity, isMissionReward);

      return productReward;
    }

    public ProductRewardData GetReward(RewardRarity rarity, bool isMissionReward = false) {
      ProductRewardData productReward = null;

      // Refreshes the caches first, so this overload works even before LoadData has run.
      fillRewardLists();

      List<ProductRewardData> possibleRewards = new List<ProductRewardData>();
      if(isMissionReward) {
        if(missionRewards != null && missionRewards.Count > 0) {
          foreach(ProductRewardData reward in missionRewards) {
            if(reward != null && reward.rarity == rarity) {
              possibleRewards.Add(reward);
            }
          }
        }
      } else {
        if(levelRewards != null && levelRewards.Count > 0) {
          foreach(ProductRewardData reward in levelRewards) {
            if(reward != null && reward.rarity == rarity) {
              possibleRewards.Add(reward);
            }
          }
        }
      }

      if(possibleRewards != null && possibleRewards.Count > 0) {
        // The int overload of Random.Range excludes the upper bound, so the index runs from 0 to
        // Count-1 with equal chance.
        int randomFactor = UnityEngine.Random.Range(0, possibleRewards.Count);
        productReward = possibleRewards[randomFactor];
      }

      return productReward;
    }

    /// <summary>
    /// Grants nothing when no reward of this rarity exists in the chosen pool.
    /// </summary>
    public void AddRewardToCurrentPlayer(RewardRarity rarity, bool isMissionReward = false) {
      ProductRewardData productReward = GetReward(rarity, isMissionReward);
      if(productReward != null) {
        PlayerManager.instance.AddRewardToCurrentPlayer(productReward);
      }
    }

    public void AddRewardToCurrentPlayer(RewardProbabilityData rewardProbability, bool isMissionReward = false) {
      ProductRewardData productReward = GetReward(rewardProbability, isMissionReward);
      if(productReward != null) {
        PlayerManager.instance.AddRewardToCurrentPlayer(productReward);
      }
    }

    /// <summary>
    /// Looks the reward up by id through DataManager, without the pool or rarity filtering.
    /// </summary>
    public void AddRewardToCurrentPlayer(string rewardId) {
      ProductRewardData productReward = DataManager.instance.GetProductRewardData(rewardId);
      if(productReward != null) {
        PlayerManager.instance.AddRewardToCurrentPlayer(productReward);
      }
    }

    /// <summary>
    /// Applies a reward's contents through StoreManager, saving player data by default.
    /// </summary>
    public void ApplyReward(ProductRewardData data, bool saveOnFinish = true) {
      if(data != null) {
        StoreManager.instance.ApplyItem(data, saveOnFinish);
      }
    }

    // PROTECTED
    protected void fillRewardLists() {
      // Reloads when any of the three lists is null or empty. For example, if the data has no
      // mission rewards, missionRewards stays empty and every call reloads and re-splits the whole
      // list.
      if(allRewards == null || allRewards.Count <= 0 || levelRewards == null || levelRewards.Count <= 0 || missionRewards == null || missionRewards.Count <= 0) {
        allRewards = DataManager.instance.GetProductRewardsData();
        missionRewards = new List<ProductRewardData>();
        levelRewards = new List<ProductRewardData>();

        if(allRewards != null && allRewards.Count > 0) {
          for(int i = 0; i < allRewards.Count; i++) {
            ProductRewardData reward = allRewards[i];
            // Each reward goes to exactly one pool, chosen by its isMissionReward flag.
            if(reward.isMissionReward) {
              missionRewards.Add(reward);
            } else {
              levelRewards.Add(reward);
            }
          }
        }
      }
    }
  }
}
