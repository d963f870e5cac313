/*
 * When an asset component is added to a game entity that has no view yet, the view service from
 * the game context's unique viewService loads the named asset, and the returned view controller is
 * attached with AddView.
 */
using System;
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
	public sealed class AddViewSystem : ReactiveSystem<GameEntity>
	{
		private readonly GameContext _context;

		public AddViewSystem(Contexts contexts) : base(contexts.game)
		{
			_context = contexts.game;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
		{
			return context.CreateCollector(GameMatcher.Asset.Added());
		}

		protected override bool Filter(GameEntity entity)
		{
			return !entity.hasView;
		}

		protected override void Execute(List<GameEntity> entities)
		{
			foreach (GameEntity entity in entities)
			{
				if (entity.hasAsset)
				{
					string _asset = entity.asset.name;
					// A null or empty name leaves the entity without a view, and it is collected
					// again only when an asset component is added anew.
					if (!String.IsNullOrEmpty(_asset))
					{
						IViewController view = _context.viewService.instance.LoadAsset(Contexts.sharedInstance, entity, _asset);
						entity.AddView(view);
					}
				}
			}
		}
	}
}
