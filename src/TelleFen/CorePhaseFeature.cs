/*
 * Puts the phase logic systems of a match into one Entitas Feature, so they are initialized,
 * executed and cleaned up together in the order they are added. Many phases come as a pair: a
 * system that reacts when its phase starts and a Finished counterpart. In the ContinueLose pair,
 * for example, the first raises the ContinueLose flag and the second reads the player's answer,
 * then either goes back to the default turn or finishes the phase. The mission check uses three
 * systems and the remaining phases use one each.
 */
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// The phases of a match after set-up: goals, tutorial, story, boosters, shooter, input and HUD, the wait
    /// for a move and the move, special tiles, win checks, the continue offer after a loss, party time, the mission check and the end of the game mode.
    /// </summary>
    public class CorePhaseFeature : Feature
    {
        /// <summary>
        /// name is passed to the Feature base as the feature's name.
        /// </summary>
        public CorePhaseFeature(Contexts contexts, string name) : base(name)
        {
            // Add order is execution order each frame. A reactive system added later can see
            // components that an earlier one added in the same frame.
            Add(new ShowGoalsPhaseLogicSystem(contexts));
            Add(new ShowGoalsFinishedPhaseLogicSystem(contexts));
            Add(new ShowLevelTutorialPhaseLogicSystem(contexts));
            Add(new ShowLevelTutorialFinishedPhaseLogicSystem(contexts));
            Add(new ShowStoryPhaseLogicSystem(contexts));
            Add(new ShowStoryFinishedPhaseLogicSystem(contexts));
            Add(new ShowCharacterPhaseLogicSystem(contexts));
            Add(new ShowCharacterFinishedPhaseLogicSystem(contexts));
            Add(new ShowStageObstaclesPhaseLogicSystem(contexts));
            Add(new ShowStageObstaclesFinishedPhaseLogicSystem(contexts));
            Add(new ShowTileCollectorZonePhaseLogicSystem(contexts));
            Add(new ShowTileCollectorZoneFinishedPhaseLogicSystem(contexts));
            Add(new ShowButterflyBoosterPhaseLogicSystem(contexts));
            Add(new ShowButterflyBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShowExplosiveBoosterPhaseLogicSystem(contexts));
            Add(new ShowExplosiveBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShowMovesBoosterPhaseLogicSystem(contexts));
            Add(new ShowMovesBoosterFinishedPhaseLogicSystem(contexts));
            Add(new ShooterShowPhaseLogicSystem(contexts));
            Add(new ShowShooterFinishedPhaseLogicSystem(contexts));
            Add(new ShooterHidePhaseLogicSystem(contexts));
            Add(new RefreshShooterPhaseLogicSystem(contexts));
            Add(new RefreshShooterPhaseFinishedLogicSystem(contexts));
            Add(new InputStatePhaseLogicSystem(contexts));
            Add(new WaitForMovePhaseLogicSystem(contexts));
            Add(new MovePhaseLogicSystem(contexts));
            Add(new SpecialActionsPhaseLogicSystem(contexts));
            Add(new WaitStageTilesPhaseLogicSystem(contexts));
            Add(new WinCheckPhaseLogicSystem(contexts));
            Add(new LoseCheckPhaseLogicSystem(contexts));
            Add(new WinPhaseLogicSystem(contexts));
            Add(new LosePhaseLogicSystem(contexts));
            // This pair comes after LosePhaseLogicSystem. The first system shows the offer and the
            // second handles the answer carried by ContinueLoseFinish.
            Add(new ContinueLosePhaseLogicSystem(contexts));
            Add(new ContinueLoseFinishedPhaseLogicSystem(contexts));
            Add(new YouDidItPhaseLogicSystem(contexts));
            Add(new YouDidItFinishedPhaseLogicSystem(contexts));
            Add(new PartyTimePhaseLogicSystem(contexts));
            Add(new MissionCheckPhaseLogicSystem(contexts));
            // Placed between the mission check phase system and its finish system, so in each
            // frame it runs after the first and before the second.
            Add(new MissionCheckerSystem(contexts));
            Add(new MissionCheckFinishPhaseLogicSystem(contexts));
            Add(new GameModeStopPhaseLogicSystem(contexts));
        }
    }
}
