using Entitas;
using System.Collections.Generic;
using Gamelogic.Grids2;
using Priravex.Common;
using TelleFen;
using UnityEngine;

namespace Priravex.BSM
{
    /// <summary>
    /// Sets up the place entity for the id of a PlaceInitialization: loads the place's view once,
    /// takes its animator, and flags a change of place when one was just unlocked. Clearing the
    /// initialize flag then finishes the phase.
    /// </summary>
    public sealed class PlaceInitializationSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly MetaGameContext _metaGameContext;
        readonly GameContext _gameContext;

        public PlaceInitializationSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _metaGameContext = contexts.metaGame;
            _gameContext = contexts.game;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.PlaceInitialization.Added());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return entity.isPlaceInitialize && entity.hasPlaceInitialization;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            var entity = entities[0];
            PlaceData placeData = Singleton<DataManagerImpl>.instance.GetPlaceData(entity.placeInitialization.id);
            if (placeData != null)
            {
                // Places hold no grid data, so the dimension and minimum progression stay at zero.
                _metaGameContext.ReplacePlace(placeData.id, new GridPoint2(0, 0), 0f);
                MetaGameEntity placeEntity = _metaGameContext.placeEntity;
                if (!placeEntity.hasView)
                {
                    var view = _gameContext.viewService.instance.LoadAsset(Contexts.sharedInstance, placeEntity, placeData.resourcePath);
                    if (view != null)
                    {
                        placeEntity.AddView(view);
                        var animator = ((MonoBehaviour)view).GetComponentInChildren<UnityAnimatorController>();
                        if (animator != null)
                        {
                            placeEntity.AddAnimator(animator);
                        }
                    }
                    else
                    {
                        Debug.LogWarning("[" + GetType().Name + "] Unable to load the place view: " + placeData.resourcePath);
                    }
                }
                placeEntity.isChangePlace = !string.IsNullOrEmpty(Singleton<BlackboardImpl>.instance.transientData.meta.placeUnlockedId);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unknown place: " + entity.placeInitialization.id);
            }
            entity.isPlaceInitialize = false;
        }
    }
}
