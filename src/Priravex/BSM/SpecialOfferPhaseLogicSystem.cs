/*
 * Handles the special-offer phase: when the phase is activated, it takes the main-menu offers and
 * keeps the valid ones. It shows the first of those that the manager allows. It records that offer
 * as shown for the current player, then finishes the phase. At most one offer pop-up opens for
 * each activation.
 */
using Entitas;
using TelleFen;
using Priravex.Common.UI;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public sealed class SpecialOfferPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SpecialOfferPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySpecialOfferShow);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            //get all the offers from main menu
            List<SpecialOfferData> specialOffers = SpecialOfferManager.instance.GetSpecialOffersForPlacement(Placement.MainMenu);
            //get the valid ones
            var validOffers = SpecialOfferManager.instance.CheckValidOffers(specialOffers);

            //after that show the first offer that can be shown
            if (validOffers != null && validOffers.Count > 0)
            {
                // Offers are tried in list order. The first one that CanShowOffer accepts wins,
                // and the loop stops, so no later offer is tried.
                foreach (var offer in validOffers)
                {
                    if (SpecialOfferManager.instance.CanShowOffer(offer))
                    {
                        List<SpecialOfferData> offerShowed = new List<SpecialOfferData> { offer };
                        ((PopUpManagerImpl)PopUpManager.instance).ShowPopUp(61, offerShowed, false, false, dontCloseWhenNoNext: true);
                        // The offer is stored as Shown right after the pop-up is opened, not when
                        // the pop-up closes.
                        PlayerManager.instance.SetSpecialOfferToCurrentPlayer(offer.id, PlayerSpecialOfferState.Shown, true);
                        break;
                    }

                }
            }

            // The finish command is issued whether or not any offer was shown.
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }

    }
}
