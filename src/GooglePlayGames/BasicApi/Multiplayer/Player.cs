namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>Represents a player in a game.</summary>
    public class Player : PlayGamesUserProfile
    {
        /// <summary>
        /// Create a new {@link Player} from these parameters. Package-local because clients should
        /// obtain players from {@link GetCurrentPlayer()} or {@link JoinedTo()} rather than creating
        /// their own instances.
        /// </summary>
        /// <param name="displayName">The player display name.</param>
        /// <param name="playerId">The player ID.</param>
        /// <param name="avatarUrl">The player's avatar's URL.</param>
        internal Player(string displayName, string playerId, string avatarUrl)
            : base(displayName, playerId, avatarUrl)
        { }
    }
}
