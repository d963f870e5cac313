/// <summary>
/// Maps each game-state component to a fixed integer index and keeps two parallel tables, names and
/// types, in that same order. An entity stores each component in the array slot for its index, so
/// the constant, the name at that position and the type at that position must all agree.
/// InputContext shows how such tables are used: its constructor passes the count, names and types
/// of InputComponentsLookup to Entitas.
/// </summary>
public static class GameStateComponentsLookup {
    /// <summary>
    /// Indices 0 to 3 hold the listener components whose types sit outside the TelleFen namespace,
    /// and both arrays list them first at the same positions.
    /// </summary>
    public const int GameStateActivatedListener = 0;
    public const int GameStateActivatedRemovedListener = 1;
    public const int GameStateDestroyedListener = 2;
    public const int GameStateFinishedListener = 3;
    public const int Activated = 4;
    public const int ButterflyMulticolorRandom = 5;
    public const int CurrentPhase = 6;
    /// <summary>
    /// DelayComponent and DestroyedComponent are the same types the input context registers at 2
    /// and 3; an index only has meaning inside its own context, so the numbers can differ without
    /// conflict.
    /// </summary>
    public const int Delay = 7;
    public const int Destroyed = 8;
    public const int FindMatchSource = 9;
    public const int FinishBoosterShow = 10;
    public const int Finished = 11;
    public const int FinishShowStoryPhase = 12;
    public const int FinishShowTutorialPhase = 13;
    public const int FixedTick = 14;
    public const int GameConfig = 15;
    public const int GameModeChangeTurn = 16;
    public const int GameModeNextTurn = 17;
    public const int GameModePause = 18;
    public const int GameModeStart = 19;
    public const int GameModeStop = 20;
    public const int GameplayGameMode = 21;
    public const int GameResult = 22;
    public const int InputState = 23;
    public const int LifeTime = 24;
    public const int MaxMoves = 25;
    public const int MetagameGameMode = 26;
    /// <summary>
    /// Traced example: Moves is 27, componentNames[27] is "Moves" and componentTypes[27] is
    /// TelleFen.MovesComponent; shifting an entry in one table and not the others would pair this
    /// index with the wrong name or type.
    /// </summary>
    public const int Moves = 27;
    public const int NextLevel = 28;
    public const int Paused = 29;
    public const int PhaseActivate = 30;
    public const int Phase = 31;
    public const int PhaseFinish = 32;
    public const int PhaseService = 33;
    public const int PhaseStart = 34;
    public const int RemoveMove = 35;
    public const int Restarting = 36;
    public const int ShowCharacterFinishedPhase = 37;
    public const int Stats = 38;
    public const int Tick = 39;
    public const int TurnActivate = 40;
    public const int Turn = 41;
    public const int TurnDestroy = 42;
    public const int TurnFinish = 43;
    public const int TurnService = 44;
    public const int TurnStart = 45;
    public const int WinConditionAmount = 46;
    /// <summary>
    /// Index 47 is the one component taken from Priravex.BSM rather than TelleFen, and it follows
    /// WinConditionAmount at 46 in both arrays as well.
    /// </summary>
    public const int MetaGameModeStart = 47;
    /// <summary>
    /// These two listener components sit at 48 and 49, after all the others, so the listener
    /// entries are not one contiguous block.
    /// </summary>
    public const int MaxMovesListener = 48;
    public const int MovesListener = 49;

    /// <summary>
    /// One more than the highest index, 49, and it sizes each entity's component array; a new
    /// component needs a new constant below this count, the count raised by one, and an entry
    /// appended to both arrays at that same position.
    /// </summary>
    public const int TotalComponents = 50;

    /// <summary>
    /// Read by position, so componentNames[i] is the readable label for index i, as InputMatcher
    /// uses its own table to label matchers.
    /// </summary>
    public static readonly string[] componentNames = {
        "GameStateActivatedListener",
        "GameStateActivatedRemovedListener",
        "GameStateDestroyedListener",
        "GameStateFinishedListener",
        "Activated",
        "ButterflyMulticolorRandom",
        "CurrentPhase",
        "Delay",
        "Destroyed",
        "FindMatchSource",
        "FinishBoosterShow",
        "Finished",
        "FinishShowStoryPhase",
        "FinishShowTutorialPhase",
        "FixedTick",
        "GameConfig",
        "GameModeChangeTurn",
        "GameModeNextTurn",
        "GameModePause",
        "GameModeStart",
        "GameModeStop",
        "GameplayGameMode",
        "GameResult",
        "InputState",
        "LifeTime",
        "MaxMoves",
        "MetagameGameMode",
        "Moves",
        "NextLevel",
        "Paused",
        "PhaseActivate",
        "Phase",
        "PhaseFinish",
        "PhaseService",
        "PhaseStart",
        "RemoveMove",
        "Restarting",
        "ShowCharacterFinishedPhase",
        "Stats",
        "Tick",
        "TurnActivate",
        "Turn",
        "TurnDestroy",
        "TurnFinish",
        "TurnService",
        "TurnStart",
        "WinConditionAmount",
        "MetaGameModeStart",
        "MaxMovesListener",
        "MovesListener"
    };

    /// <summary>
    /// Must give the concrete component class for each index in the same order as the names; there
    /// are 50 entries, matching TotalComponents.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(GameStateActivatedListenerComponent),
        typeof(GameStateActivatedRemovedListenerComponent),
        typeof(GameStateDestroyedListenerComponent),
        typeof(GameStateFinishedListenerComponent),
        typeof(TelleFen.ActivatedComponent),
        typeof(TelleFen.ButterflyMulticolorRandomComponent),
        typeof(TelleFen.CurrentPhaseComponent),
        typeof(TelleFen.DelayComponent),
        typeof(TelleFen.DestroyedComponent),
        typeof(TelleFen.FindMatchSourceComponent),
        typeof(TelleFen.FinishBoosterShowComponent),
        typeof(TelleFen.FinishedComponent),
        typeof(TelleFen.FinishShowStoryPhaseComponent),
        typeof(TelleFen.FinishShowTutorialPhaseComponent),
        typeof(TelleFen.FixedTickComponent),
        typeof(TelleFen.GameConfigComponent),
        typeof(TelleFen.GameModeChangeTurnComponent),
        typeof(TelleFen.GameModeNextTurnComponent),
        typeof(TelleFen.GameModePauseComponent),
        typeof(TelleFen.GameModeStartComponent),
        typeof(TelleFen.GameModeStopComponent),
        typeof(TelleFen.GameplayGameModeComponent),
        typeof(TelleFen.GameResultComponent),
        typeof(TelleFen.InputStateComponent),
        typeof(TelleFen.LifeTimeComponent),
        typeof(TelleFen.MaxMovesComponent),
        typeof(TelleFen.MetagameGameModeComponent),
        typeof(TelleFen.MovesComponent),
        typeof(TelleFen.NextLevelComponent),
        typeof(TelleFen.PausedComponent),
        typeof(TelleFen.PhaseActivateComponent),
        typeof(TelleFen.PhaseComponent),
        typeof(TelleFen.PhaseFinishComponent),
        typeof(TelleFen.PhaseServiceComponent),
        typeof(TelleFen.PhaseStartComponent),
        typeof(TelleFen.RemoveMoveComponent),
        typeof(TelleFen.RestartingComponent),
        typeof(TelleFen.ShowCharacterFinishedPhaseComponent),
        typeof(TelleFen.StatsComponent),
        typeof(TelleFen.TickComponent),
        typeof(TelleFen.TurnActivateComponent),
        typeof(TelleFen.TurnComponent),
        typeof(TelleFen.TurnDestroyComponent),
        typeof(TelleFen.TurnFinishComponent),
        typeof(TelleFen.TurnServiceComponent),
        typeof(TelleFen.TurnStartComponent),
        typeof(TelleFen.WinConditionAmountComponent),
        typeof(Priravex.BSM.MetaGameModeStartComponent),
        typeof(MaxMovesListenerComponent),
        typeof(MovesListenerComponent)
    };
}
