using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Fills a group-spawn cell with a random tile of the board's available tiles: a multicolour
    /// one coloured by the group's multicolor configuration when it has one.
    /// </summary>
    public sealed class GroupSpawnSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public GroupSpawnSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.GroupSpawn.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasGroupSpawn && entity.isCell && entity.hasBoardId;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var service = _context.boardService.instance;
            foreach (var cell in entities)
            {
                string boardId = cell.boardId.value;
                var spawn = cell.groupSpawn;
                var multicolor = spawn.multicolorConfigData ?? BoardManagerImpl.instance.GetBoardSelectedMultiColorConfigsIdsFromGroup(boardId, spawn.data.groupId);
                var colors = multicolor != null && multicolor.Count > 0 ? service.GetTileColorConfiguration(multicolor) : null;
                // A group with a colour mix spawns an available multicolour tile of that mix, any other group an available plain one.
                TileData tile = service.GetRandomTileData(new List<TileType> { TileType.Any }, new List<TileColor> { colors != null ? TileColor.Multicolor : TileColor.Any }, null, service.GetBoardAvailableTilesIds(boardId, colors != null));
                if (tile != null)
                {
                    _context.CreateTileCreateByCellCommand(tile.id, cell, spawn.layerConfigId, boardId, colors);
                    cell.isEmpty = false;
                }
                cell.RemoveGroupSpawn();
            }
        }
    }
}
