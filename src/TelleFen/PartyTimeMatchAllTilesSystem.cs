/*
 * When PartyTime is added, every active cell with an attached tile gets an isolated-match command
 * with damage 1000 and the configured destroy delay. The configured party time effect then plays
 * once if its id is not empty.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
	public sealed class PartyTimeMatchAllTilesSystem : ReactiveSystem<GameEntity>
    {
		readonly GameContext _context;
		readonly IGroup<GameEntity> _cells;

		public PartyTimeMatchAllTilesSystem(Contexts contexts) : base(contexts.game)
        {
			_context = contexts.game;
			_cells = _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.Active));
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
			return context.CreateCollector(GameMatcher.PartyTime.Added());
		}

		protected override bool Filter(GameEntity entity)
        {
			// Every collected entity is accepted; none is consumed or destroyed here.
			return true;
		}

		protected override void Execute(List<GameEntity> entities)
        {
			foreach (GameEntity e in entities)
			{
                // The full cell pass repeats once per collected trigger, so two triggers in one
                // frame send each tile two commands.
                foreach (GameEntity cell in _cells)
                {
					float tileDestroyDelay = Contexts.sharedInstance.gameState.gameConfigEntity.gameConfig.data.tilesDestroyDelay;
					if (cell.hasAttached)
					{
						GameEntity t = cell.attached.entity;
						string tileId = t != null && t.hasTile ? t.tile.id : string.Empty;
						// Uses the tile's position when it has both Tile and Position, otherwise
						// the cell's position, else Vector3.zero.
						Vector3 pos = t != null && t.hasTile && t.hasPosition ? t.position.value : cell != null && cell.hasPosition ? cell.position.value : Vector3.zero;
						_context.CreateTileIsolatedMatchedCommand(cell.attached.entity, tileId, pos, 1000, tileDestroyDelay);
					}
                }
			}
			// Played once per Execute, however many triggers were collected.
			string id = getPartyTimeEffectId();
			if(!string.IsNullOrEmpty(id))
            {
				_context.effectService.instance.CreateEffect(id, Vector3.zero);
			}
		}

		private string getPartyTimeEffectId()
        {
			return Contexts.sharedInstance.gameState.gameConfig.data.partyTimeEffectId;
        }
    }
}
