/// <summary>
/// Supplies cached Entitas matchers, each selecting GameStateEntity instances that hold one
/// particular component, plus pass-through factories for combined conditions. Every named property
/// follows the same path. On first read it asks Entitas for an all-of matcher over one index from
/// GameStateComponentsLookup, attaches that lookup's name table, stores the result in its private
/// static field and returns it; later reads return that stored object. The static fields are the
/// only shared state, so every caller in the process shares one matcher per component. The four
/// factory methods keep no state and build a new matcher on each call.
/// </summary>
public sealed class GameStateMatcher {

    /// <summary>
    /// Each field below starts as null and is filled by the property of the matching name on its
    /// first read. Nothing in this class clears it, so once set it keeps the same matcher until the
    /// process ends.
    /// </summary>
    private static Entitas.IMatcher<GameStateEntity> _matcherActivated;
    private static Entitas.IMatcher<GameStateEntity> _matcherButterflyMulticolorRandom;
    private static Entitas.IMatcher<GameStateEntity> _matcherCurrentPhase;
    private static Entitas.IMatcher<GameStateEntity> _matcherDelay;
    private static Entitas.IMatcher<GameStateEntity> _matcherDestroyed;
    private static Entitas.IMatcher<GameStateEntity> _matcherFindMatchSource;
    private static Entitas.IMatcher<GameStateEntity> _matcherFinishBoosterShow;
    private static Entitas.IMatcher<GameStateEntity> _matcherFinished;
    private static Entitas.IMatcher<GameStateEntity> _matcherFinishShowStoryPhase;
    private static Entitas.IMatcher<GameStateEntity> _matcherFinishShowTutorialPhase;
    private static Entitas.IMatcher<GameStateEntity> _matcherFixedTick;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameConfig;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameModeChangeTurn;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameModeNextTurn;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameModePause;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameModeStart;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameModeStop;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameplayGameMode;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameResult;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameStateActivatedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameStateActivatedRemovedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameStateDestroyedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherGameStateFinishedListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherInputState;
    private static Entitas.IMatcher<GameStateEntity> _matcherLifeTime;
    private static Entitas.IMatcher<GameStateEntity> _matcherMaxMoves;
    private static Entitas.IMatcher<GameStateEntity> _matcherMaxMovesListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherMetagameGameMode;
    private static Entitas.IMatcher<GameStateEntity> _matcherMetaGameModeStart;
    private static Entitas.IMatcher<GameStateEntity> _matcherMoves;
    private static Entitas.IMatcher<GameStateEntity> _matcherMovesListener;
    private static Entitas.IMatcher<GameStateEntity> _matcherNextLevel;
    private static Entitas.IMatcher<GameStateEntity> _matcherPaused;
    private static Entitas.IMatcher<GameStateEntity> _matcherPhaseActivate;
    private static Entitas.IMatcher<GameStateEntity> _matcherPhase;
    private static Entitas.IMatcher<GameStateEntity> _matcherPhaseFinish;
    private static Entitas.IMatcher<GameStateEntity> _matcherPhaseService;
    private static Entitas.IMatcher<GameStateEntity> _matcherPhaseStart;
    private static Entitas.IMatcher<GameStateEntity> _matcherRemoveMove;
    private static Entitas.IMatcher<GameStateEntity> _matcherRestarting;
    private static Entitas.IMatcher<GameStateEntity> _matcherShowCharacterFinishedPhase;
    private static Entitas.IMatcher<GameStateEntity> _matcherStats;
    private static Entitas.IMatcher<GameStateEntity> _matcherTick;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurnActivate;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurn;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurnDestroy;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurnFinish;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurnService;
    private static Entitas.IMatcher<GameStateEntity> _matcherTurnStart;
    private static Entitas.IMatcher<GameStateEntity> _matcherWinConditionAmount;

    /// <summary>
    /// Matches any GameStateEntity that holds the Activated component, whatever else it holds.
    /// Trace: the first read finds the field null, then builds, names and stores the matcher. A
    /// second read skips the block and returns the identical object, so comparing two reads by
    /// reference gives true.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Activated {
        get {
            // Null is the only signal that the matcher has not been built yet. The field is
            // assigned only after the names are attached, so a non-null field always holds a fully
            // configured matcher.
            if (_matcherActivated == null) {
                // Entitas returns the all-of matcher through an interface, and the cast to the
                // concrete Matcher type exposes the writable componentNames field used on the next
                // line. With a single index, an entity matches exactly when it has that one
                // component.
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Activated);
                // The name table lets the matcher's text form show component names instead of bare
                // numeric indices, which helps when matchers or groups are printed while
                // debugging. Matching itself depends only on the indices.
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                // This object is shared by every later caller, so changing its names or indices
                // elsewhere through a cast would affect all of them at once.
                _matcherActivated = matcher;
            }

            return _matcherActivated;
        }
    }

    /// <summary>
    /// Same lazy pattern as Activated, keyed on the ButterflyMulticolorRandom index. The lookup is
    /// consulted only at first access, and the index it returns is kept inside the cached matcher
    /// from then on.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> ButterflyMulticolorRandom {
        get {
            if (_matcherButterflyMulticolorRandom == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ButterflyMulticolorRandom);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherButterflyMulticolorRandom = matcher;
            }

            return _matcherButterflyMulticolorRandom;
        }
    }

    /// <summary>
    /// Selects entities carrying CurrentPhase. To require it together with another component, pass
    /// it to the matcher overload of AllOf below; for example, AllOf(CurrentPhase, Phase) selects
    /// only entities that hold both components.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> CurrentPhase {
        get {
            if (_matcherCurrentPhase == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.CurrentPhase);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherCurrentPhase = matcher;
            }

            return _matcherCurrentPhase;
        }
    }

    /// <summary>
    /// Two systems that both ask for Delay receive the same instance, so code that compares or keys
    /// on matchers by reference treats their requests as one.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Delay {
        get {
            if (_matcherDelay == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Delay);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDelay = matcher;
            }

            return _matcherDelay;
        }
    }

    /// <summary>
    /// The matcher tests only whether Destroyed is present, never any value it holds. An entity
    /// drops out of the selection as soon as that component is removed from it.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Destroyed);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> FindMatchSource {
        get {
            if (_matcherFindMatchSource == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.FindMatchSource);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFindMatchSource = matcher;
            }

            return _matcherFindMatchSource;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> FinishBoosterShow {
        get {
            if (_matcherFinishBoosterShow == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.FinishBoosterShow);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFinishBoosterShow = matcher;
            }

            return _matcherFinishBoosterShow;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> Finished {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Finished);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> FinishShowStoryPhase {
        get {
            if (_matcherFinishShowStoryPhase == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.FinishShowStoryPhase);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFinishShowStoryPhase = matcher;
            }

            return _matcherFinishShowStoryPhase;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> FinishShowTutorialPhase {
        get {
            if (_matcherFinishShowTutorialPhase == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.FinishShowTutorialPhase);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFinishShowTutorialPhase = matcher;
            }

            return _matcherFinishShowTutorialPhase;
        }
    }

    /// <summary>
    /// FixedTick and Tick are built from separate lookup entries into separate cached matchers.
    /// Asking for one never creates or returns the other.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> FixedTick {
        get {
            if (_matcherFixedTick == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.FixedTick);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherFixedTick = matcher;
            }

            return _matcherFixedTick;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameConfig {
        get {
            if (_matcherGameConfig == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameConfig);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameConfig = matcher;
            }

            return _matcherGameConfig;
        }
    }

    /// <summary>
    /// Reading this property changes state only on the first call, when it assigns the static
    /// field. Any change to the lookup's indices or names made after that read is not reflected
    /// here, because the stored matcher is reused as is.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameModeChangeTurn {
        get {
            if (_matcherGameModeChangeTurn == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameModeChangeTurn);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameModeChangeTurn = matcher;
            }

            return _matcherGameModeChangeTurn;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameModeNextTurn {
        get {
            if (_matcherGameModeNextTurn == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameModeNextTurn);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameModeNextTurn = matcher;
            }

            return _matcherGameModeNextTurn;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameModePause {
        get {
            if (_matcherGameModePause == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameModePause);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameModePause = matcher;
            }

            return _matcherGameModePause;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameModeStart {
        get {
            if (_matcherGameModeStart == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameModeStart);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameModeStart = matcher;
            }

            return _matcherGameModeStart;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameModeStop {
        get {
            if (_matcherGameModeStop == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameModeStop);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameModeStop = matcher;
            }

            return _matcherGameModeStop;
        }
    }

    /// <summary>
    /// GameplayGameMode and MetagameGameMode each have their own cached matcher. Combining them
    /// through the matcher overload of AllOf selects only an entity that holds both components at
    /// once.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameplayGameMode {
        get {
            if (_matcherGameplayGameMode == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameplayGameMode);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameplayGameMode = matcher;
            }

            return _matcherGameplayGameMode;
        }
    }

    /// <summary>
    /// Only the presence of GameResult is tested. Any data held inside that component has to be
    /// read from the selected entities by the code that iterates them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameResult {
        get {
            if (_matcherGameResult == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameResult);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameResult = matcher;
            }

            return _matcherGameResult;
        }
    }

    /// <summary>
    /// A listener component is matched exactly like any other index here: only its presence counts.
    /// An entity that holds several listener components is therefore selected by the matcher of
    /// each of them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> GameStateActivatedListener {
        get {
            if (_matcherGameStateActivatedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateActivatedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateActivatedListener = matcher;
            }

            return _matcherGameStateActivatedListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameStateActivatedRemovedListener {
        get {
            if (_matcherGameStateActivatedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateActivatedRemovedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateActivatedRemovedListener = matcher;
            }

            return _matcherGameStateActivatedRemovedListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameStateDestroyedListener {
        get {
            if (_matcherGameStateDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateDestroyedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateDestroyedListener = matcher;
            }

            return _matcherGameStateDestroyedListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> GameStateFinishedListener {
        get {
            if (_matcherGameStateFinishedListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.GameStateFinishedListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherGameStateFinishedListener = matcher;
            }

            return _matcherGameStateFinishedListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> InputState {
        get {
            if (_matcherInputState == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.InputState);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherInputState = matcher;
            }

            return _matcherInputState;
        }
    }

    /// <summary>
    /// The matcher does not look at the LifeTime value. Filtering by the amount it holds has to
    /// happen in the code that walks the selected entities.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> LifeTime {
        get {
            if (_matcherLifeTime == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.LifeTime);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherLifeTime = matcher;
            }

            return _matcherLifeTime;
        }
    }

    /// <summary>
    /// Pairs with Moves through the matcher overload of AllOf. AllOf(MaxMoves, Moves) selects
    /// entities carrying both components, while either matcher alone also accepts an entity that
    /// has just one of them.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> MaxMoves {
        get {
            if (_matcherMaxMoves == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MaxMoves);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMaxMoves = matcher;
            }

            return _matcherMaxMoves;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> MaxMovesListener {
        get {
            if (_matcherMaxMovesListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MaxMovesListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMaxMovesListener = matcher;
            }

            return _matcherMaxMovesListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> MetagameGameMode {
        get {
            if (_matcherMetagameGameMode == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MetagameGameMode);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMetagameGameMode = matcher;
            }

            return _matcherMetagameGameMode;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> MetaGameModeStart {
        get {
            if (_matcherMetaGameModeStart == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MetaGameModeStart);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMetaGameModeStart = matcher;
            }

            return _matcherMetaGameModeStart;
        }
    }

    /// <summary>
    /// Moves and MovesListener come from distinct lookup entries and have distinct cached matchers.
    /// Selecting entities through one gives no guarantee that they hold the other.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Moves {
        get {
            if (_matcherMoves == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Moves);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMoves = matcher;
            }

            return _matcherMoves;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> MovesListener {
        get {
            if (_matcherMovesListener == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.MovesListener);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherMovesListener = matcher;
            }

            return _matcherMovesListener;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> NextLevel {
        get {
            if (_matcherNextLevel == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.NextLevel);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherNextLevel = matcher;
            }

            return _matcherNextLevel;
        }
    }

    /// <summary>
    /// If this getter is never read, no matcher for Paused is ever allocated. The creation cost is
    /// paid only by code that actually asks for it, and after that each read costs one null check
    /// and a field load.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Paused {
        get {
            if (_matcherPaused == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Paused);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPaused = matcher;
            }

            return _matcherPaused;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> PhaseActivate {
        get {
            if (_matcherPhaseActivate == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PhaseActivate);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPhaseActivate = matcher;
            }

            return _matcherPhaseActivate;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> Phase {
        get {
            if (_matcherPhase == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Phase);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPhase = matcher;
            }

            return _matcherPhase;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> PhaseFinish {
        get {
            if (_matcherPhaseFinish == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PhaseFinish);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPhaseFinish = matcher;
            }

            return _matcherPhaseFinish;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> PhaseService {
        get {
            if (_matcherPhaseService == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PhaseService);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPhaseService = matcher;
            }

            return _matcherPhaseService;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> PhaseStart {
        get {
            if (_matcherPhaseStart == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.PhaseStart);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherPhaseStart = matcher;
            }

            return _matcherPhaseStart;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> RemoveMove {
        get {
            if (_matcherRemoveMove == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.RemoveMove);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRemoveMove = matcher;
            }

            return _matcherRemoveMove;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> Restarting {
        get {
            if (_matcherRestarting == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Restarting);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherRestarting = matcher;
            }

            return _matcherRestarting;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> ShowCharacterFinishedPhase {
        get {
            if (_matcherShowCharacterFinishedPhase == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.ShowCharacterFinishedPhase);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherShowCharacterFinishedPhase = matcher;
            }

            return _matcherShowCharacterFinishedPhase;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> Stats {
        get {
            if (_matcherStats == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Stats);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherStats = matcher;
            }

            return _matcherStats;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> Tick {
        get {
            if (_matcherTick == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Tick);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTick = matcher;
            }

            return _matcherTick;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> TurnActivate {
        get {
            if (_matcherTurnActivate == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TurnActivate);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurnActivate = matcher;
            }

            return _matcherTurnActivate;
        }
    }

    /// <summary>
    /// Turn, TurnActivate, TurnStart, TurnFinish and TurnDestroy each have their own cached
    /// matcher. To select entities holding any one of them in a single query, pass these properties
    /// to the matcher overload of AnyOf below.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> Turn {
        get {
            if (_matcherTurn == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.Turn);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurn = matcher;
            }

            return _matcherTurn;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> TurnDestroy {
        get {
            if (_matcherTurnDestroy == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TurnDestroy);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurnDestroy = matcher;
            }

            return _matcherTurnDestroy;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> TurnFinish {
        get {
            if (_matcherTurnFinish == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TurnFinish);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurnFinish = matcher;
            }

            return _matcherTurnFinish;
        }
    }

    /// <summary>
    /// Every entity holding TurnService is selected. If several entities carry it, all of them
    /// match, because the matcher places no limit on how many results it accepts.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> TurnService {
        get {
            if (_matcherTurnService == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TurnService);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurnService = matcher;
            }

            return _matcherTurnService;
        }
    }

    public static Entitas.IMatcher<GameStateEntity> TurnStart {
        get {
            if (_matcherTurnStart == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.TurnStart);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherTurnStart = matcher;
            }

            return _matcherTurnStart;
        }
    }

    /// <summary>
    /// Last of the cached single-component matchers. A component reachable by name through this
    /// class needs its own field and a property in this same form; the factories below only take
    /// raw indices or existing matchers.
    /// </summary>
    public static Entitas.IMatcher<GameStateEntity> WinConditionAmount {
        get {
            if (_matcherWinConditionAmount == null) {
                var matcher = (Entitas.Matcher<GameStateEntity>)Entitas.Matcher<GameStateEntity>.AllOf(GameStateComponentsLookup.WinConditionAmount);
                matcher.componentNames = GameStateComponentsLookup.componentNames;
                _matcherWinConditionAmount = matcher;
            }

            return _matcherWinConditionAmount;
        }
    }

    /// <summary>
    /// Builds a fresh all-of matcher from raw component indices on every call; nothing is cached,
    /// and no name table is attached here. An entity matches only if it holds every listed index,
    /// and repeating an index adds no extra condition. Example:
    /// AllOf(GameStateComponentsLookup.Turn, GameStateComponentsLookup.TurnStart) selects entities
    /// that have both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params int[] indices) {
        // The returned IAllOfMatcher still allows chaining, so a caller can add .NoneOf(...) to
        // exclude entities that also carry a given component, or .AnyOf(...) to require at least
        // one of further components.
        return Entitas.Matcher<GameStateEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines the conditions of existing matchers, so the cached properties above can be mixed.
    /// AllOf(Moves, MaxMoves) requires both components on one entity. A new matcher object comes
    /// back on each call, so a caller that queries it often should keep its own reference rather
    /// than rebuild it.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameStateEntity> AllOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        return Entitas.Matcher<GameStateEntity>.AllOf(matchers);
    }

    /// <summary>
    /// At least one listed index must be present. Example: AnyOf(GameStateComponentsLookup.Paused,
    /// GameStateComponentsLookup.Restarting) accepts an entity holding only Paused, only
    /// Restarting, or both, and rejects one holding neither.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params int[] indices) {
        // The result can still be narrowed with .NoneOf(...), which is the only further step an
        // any-of matcher offers.
        return Entitas.Matcher<GameStateEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher-based form of the any-of condition: AnyOf(Tick, FixedTick) accepts an entity
    /// carrying either component. As with the other factories, nothing is cached, so two calls with
    /// the same arguments yield two distinct objects.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameStateEntity> AnyOf(params Entitas.IMatcher<GameStateEntity>[] matchers) {
        return Entitas.Matcher<GameStateEntity>.AnyOf(matchers);
    }
}
