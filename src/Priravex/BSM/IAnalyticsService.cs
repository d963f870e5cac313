/*
 * Narrow analytics contract for game state, moves, wins, losses and level starts.
 */
namespace Priravex.BSM {
    public interface IAnalyticsService
{
        void UpdateGameState();
        void TrackMove();
        void TrackGameWin();
        void TrackGameLose();
        void TrackLevelStart();
    }
}
