/*
 * Bundles the phase logic systems into one Entitas Feature. The constructor adds them in the
 * listed order, which is also the order they execute in each cycle. Pairs such as the add-stars
 * and change-level systems split a phase between a system that starts it on activation and one
 * that ends it when a finish component appears.
 */
using Entitas;
using ZalvaNexLogic;
using BSF = TelleFen;

namespace Priravex.BSM
{
	public class SetupPhaseFeature : Feature
	{
        #region BASE CLASS

        public SetupPhaseFeature(Contexts contexts, string name) : base(name)
        {
            Add(new PlaceInitializationPhaseLogicSystem(contexts));
            Add(new PlaceInitializationFinishPhaseLogicSystem(contexts));
            Add(new ChangePlacePhaseLogicSystem(contexts));
            Add(new ChangePlaceFinishedPhaseLogicSystem(contexts));

            Add(new InitHomePhaseLogicSystem(contexts));

            Add(new AddStarsPhaseLogicSystem(contexts));
            Add(new AddStarsFinishedPhaseLogicSystem(contexts));

            // The BSF prefix is the alias for the TelleFen namespace declared above.
            Add(new BSF.ShowStoryPhaseLogicSystem(contexts));
            Add(new BSF.ShowStoryFinishedPhaseLogicSystem(contexts));

            Add(new BSF.ShowCharacterPhaseLogicSystem(contexts));
            Add(new BSF.ShowCharacterFinishedPhaseLogicSystem(contexts));

            Add(new BSF.TutorialCheckPhaseLogicSystem(contexts));
            Add(new BSF.TutorialCheckFinishPhaseLogicSystem(contexts));

            Add(new BSF.RewardsCheckPhaseLogicSystem(contexts));
            Add(new BSF.RewardsCheckFinishPhaseLogicSystem(contexts));

            // Because the finished system is added after its logic system, a finish command
            // created by ChangeLevelPhaseLogicSystem is picked up later in the same execution
            // pass.
            Add(new ChangeLevelPhaseLogicSystem(contexts));
            Add(new ChangeLevelFinishedPhaseLogicSystem(contexts));

            Add(new RateAppPhaseLogicSystem(contexts));

            Add(new OpenSagaPhaseLogicSystem(contexts));
            Add(new WhatsNewPhaseLogicSystem(contexts));
            Add(new EventShowPhaseLogicSystem(contexts));
            Add(new ShowChefTextPhaseLogicSystem(contexts));
            Add(new SpecialOfferPhaseLogicSystem(contexts));
            Add(new OpenStarEventPhaseLogicSystem(contexts));

            Add(new ResetBlackboardPhaseLogicSystem(contexts));

            Add(new ShowSagaMapSystem(contexts));

        }

        #endregion BASE CLASS
	}
}
