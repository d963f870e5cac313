/*
 * Factory extensions on GameContext that create match-related entities: plain matches, match
 * rules, isolated islands, and command entities that request a match, a delayed match or an island
 * search. Command entities receive the Command flag, and the delayed variant also gets a Delay
 * component and the NotReady flag. Each method creates one fresh entity and returns it for the
 * caller to extend.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen {
    public static class MatchGameContextExtension {
		/// <summary>
		/// Arguments are passed to AddMatch in the component's field order, which differs from this
		/// method's parameter order, so parameters must be matched by name.
		/// </summary>
		public static GameEntity CreateMatch(this GameContext context, GameEntity source, List<GameEntity> cells, bool isSpecial, bool removeDetachableFromAllTilesAffected, bool ignoreMatchesCount, bool triggerNearbyMatches, int damage) {
			// Create the match entity
			var entity = context.CreateEntity();

			// add the match component
			entity.AddMatch(source, cells, triggerNearbyMatches, isSpecial, ignoreMatchesCount, removeDetachableFromAllTilesAffected);

			return entity;
		}

		public static GameEntity CreateMatchRule(this GameContext context, MatchRuleData data, string boardId) {
			var entity = context.CreateEntity();

			// The rule's amount becomes MatchRuleComponent.minTiles.
			entity.AddMatchRule(data.amount);

            // Both flags are assigned explicitly, so any type other than Island or Special leaves
            // the two flags false.
            entity.isIslandMatchRule = data.type == MatchRuleType.Island;
            entity.isSpecialMatchRule = data.type == MatchRuleType.Special;
            entity.AddBoardId(boardId);

			return entity;
		}

		/// <summary>
		/// The cells list reference is handed straight to the component, so the caller should treat
		/// it as owned by the island from then on.
		/// </summary>
		public static GameEntity CreateIsolatedIsland(this GameContext context, List<GameEntity> cells, string sourceTileId, Vector3 sourcePosition) {
			// Create the isolated island entity
			var entity = context.CreateEntity();

			// add the isolated island component
			entity.AddIsolatedIsland(cells, sourceTileId, sourcePosition);

			return entity;
		}

		/// <summary>
		/// With the defaults, nearby matches are triggered, secondary matches are searched, the
		/// source tile is kept and the damage config is null.
		/// </summary>
		public static GameEntity CreateStartMatchCommand(this GameContext context, GameEntity source, bool triggerNearbyMatches = true, bool destroySourceTile = false,
                                                        bool removeDetachableFromAllTilesAffected = false, bool findSecondaryMatches = true,
                                                        bool ignoreMatchesCount = false, TileDamageConfigData.DamageBySourceConfigData damageConfig = null) {
			var entity = context.CreateEntity();
			entity.AddStartMatch(source, destroySourceTile, removeDetachableFromAllTilesAffected, findSecondaryMatches, ignoreMatchesCount, triggerNearbyMatches, damageConfig);
			entity.isCommand=true;
			return entity;
		}

		public static GameEntity CreateStartDelayedMatchCommand(this GameContext context, GameEntity source, float delay,bool triggerNearbyMatches = true, bool destroySourceTile = false,
														bool removeDetachableFromAllTilesAffected = false, bool findSecondaryMatches = true,
														bool ignoreMatchesCount = false, TileDamageConfigData.DamageBySourceConfigData damageConfig = null) {

			var entity = context.CreateEntity();
			// Arguments are positional in the component's field order, with the delay placed after
			// ignoreMatchesCount.
			entity.AddStartDelayedMatch(source,destroySourceTile,removeDetachableFromAllTilesAffected,findSecondaryMatches,ignoreMatchesCount,delay,triggerNearbyMatches,damageConfig);
			// The same delay is stored both in the payload and in a separate Delay component.
			entity.AddDelay(delay);
			// NotReady is set alongside Command so the delayed command can be told apart from one
			// ready to run.
			entity.isNotReady=true;
			entity.isCommand=true;
			return entity;
		}

        /// <summary>
        /// The search command only records where the search starts and carries no cells.
        /// </summary>
        public static GameEntity CreateFindIsolatedIslandCommand(this GameContext context, string sourceTileId, Vector3 sourcePosition) {
            var entity = context.CreateEntity();
            entity.AddFindIsolatedIsland(sourceTileId, sourcePosition);
            entity.isCommand = true;
            return entity;
        }
	}
}
