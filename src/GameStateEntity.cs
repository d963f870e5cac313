/// <summary>
/// Gives an Entitas entity typed accessors for each component of the game-state context, with each
/// slot addressed by an index from GameStateComponentsLookup. Data components get a getter, a
/// has-check, and Add, Replace and Remove methods; Add and Replace fill an instance from
/// CreateComponent and hand it to the base entity. Flag components get a bool property that adds or
/// removes a marker component. Listener components keep a list of observers on the entity, grown
/// and shrunk by overloads that write the list back through Replace or drop the component once it
/// empties. Add expects the slot to be empty and Remove expects it to be filled, while Replace
/// works either way.
/// </summary>
public sealed class GameStateEntity : Entitas.Entity, IActivatedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity, IMetaGameModeStartEntity {

    /// <summary>
    /// There is one shared instance per flag type, and it is used only when that flag's component
    /// pool is empty. Every entity that sets the flag in that state holds this same object. A later
    /// removal can push it into the pool, where another entity's setter may pop it.
    /// </summary>
    static readonly TelleFen.ActivatedComponent activatedComponent = new TelleFen.ActivatedComponent();
    static readonly TelleFen.DestroyedComponent destroyedComponent = new TelleFen.DestroyedComponent();
    static readonly TelleFen.FinishBoosterShowComponent finishBoosterShowComponent = new TelleFen.FinishBoosterShowComponent();
    static readonly TelleFen.FinishedComponent finishedComponent = new TelleFen.FinishedComponent();
    static readonly TelleFen.FinishShowStoryPhaseComponent finishShowStoryPhaseComponent = new TelleFen.FinishShowStoryPhaseComponent();
    static readonly TelleFen.FinishShowTutorialPhaseComponent finishShowTutorialPhaseComponent = new TelleFen.FinishShowTutorialPhaseComponent();
    static readonly TelleFen.GameModeNextTurnComponent gameModeNextTurnComponent = new TelleFen.GameModeNextTurnComponent();
    static readonly TelleFen.GameModeStopComponent gameModeStopComponent = new TelleFen.GameModeStopComponent();
    static readonly TelleFen.PausedComponent pausedComponent = new TelleFen.PausedComponent();
    static readonly TelleFen.RestartingComponent restartingComponent = new TelleFen.RestartingComponent();
    static readonly TelleFen.ShowCharacterFinishedPhaseComponent showCharacterFinishedPhaseComponent = new TelleFen.ShowCharacterFinishedPhaseComponent();

    public GameStateEntity() {
    }

    /// <summary>
    /// Reading the flag is a plain HasComponent check on the Activated slot. Writing true attaches
    /// a marker component and writing false detaches it, so the flag carries no data beyond its
    /// presence.
    /// </summary>
    public bool isActivated {
        get { return HasComponent(GameStateComponentsLookup.Activated); }
        set {
            // Skipping when the value already matches keeps a repeated true from reaching
            // AddComponent, which throws on an occupied slot. It also keeps a repeated false from
            // reaching RemoveComponent, which throws on an empty slot. In both cases no add or
            // remove event fires for a no-op write.
            if (value != isActivated) {
                var index = GameStateComponentsLookup.Activated;
                if (value) {
                    // The pool is checked first, so a component pushed back by an earlier
                    // isActivated = false is reused. Only when Count is 0 does the setter fall
                    // back to the static shared instance.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : activatedComponent;

                    AddComponent(index, component);
                } else {
                    // In Entitas, removal returns the component to this index's pool, which is
                    // where the next true write finds it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The getter casts whatever sits in the slot. The base GetComponent throws when the slot is
    /// empty, so callers test hasButterflyMulticolorRandom first.
    /// </summary>
    public TelleFen.ButterflyMulticolorRandomComponent butterflyMulticolorRandom { get { return (TelleFen.ButterflyMulticolorRandomComponent)GetComponent(GameStateComponentsLookup.ButterflyMulticolorRandom); } }
    public bool hasButterflyMulticolorRandom { get { return HasComponent(GameStateComponentsLookup.ButterflyMulticolorRandom); } }

    /// <summary>
    /// Attaches a fresh component carrying the int. This throws if the entity already has one, so
    /// repeat calls go through ReplaceButterflyMulticolorRandom.
    /// </summary>
    public void AddButterflyMulticolorRandom(int newRandom) {
        var index = GameStateComponentsLookup.ButterflyMulticolorRandom;
        // CreateComponent can hand back a pooled instance that still holds another entity's value.
        // That is why random is always assigned before the component is attached.
        var component = (TelleFen.ButterflyMulticolorRandomComponent)CreateComponent(index, typeof(TelleFen.ButterflyMulticolorRandomComponent));
        component.random = newRandom;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component instead of editing the current one, so the change goes through
    /// ReplaceComponent and raises the entity's replaced event. It also adds the component when the
    /// slot is empty.
    /// </summary>
    public void ReplaceButterflyMulticolorRandom(int newRandom) {
        var index = GameStateComponentsLookup.ButterflyMulticolorRandom;
        var component = (TelleFen.ButterflyMulticolorRandomComponent)CreateComponent(index, typeof(TelleFen.ButterflyMulticolorRandomComponent));
        component.random = newRandom;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if the slot is empty. On success, the detached instance returns to the pool for later
    /// CreateComponent calls.
    /// </summary>
    public void RemoveButterflyMulticolorRandom() {
        RemoveComponent(GameStateComponentsLookup.ButterflyMulticolorRandom);
    }

    /// <summary>
    /// Pairs a phase id string with a GameStateEntity reference. Only the reference is stored, so
    /// reads see that other entity's current state and not a snapshot.
    /// </summary>
    public TelleFen.CurrentPhaseComponent currentPhase { get { return (TelleFen.CurrentPhaseComponent)GetComponent(GameStateComponentsLookup.CurrentPhase); } }
    public bool hasCurrentPhase { get { return HasComponent(GameStateComponentsLookup.CurrentPhase); } }

    /// <summary>
    /// Both fields are set before AddComponent so that listeners reacting to the add never see a
    /// half-filled component. Nothing checks that newId matches any id held by newEntity.
    /// </summary>
    public void AddCurrentPhase(string newId, GameStateEntity newEntity) {
        var index = GameStateComponentsLookup.CurrentPhase;
        var component = (TelleFen.CurrentPhaseComponent)CreateComponent(index, typeof(TelleFen.CurrentPhaseComponent));
        component.id = newId;
        component.entity = newEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new id and entity pair in one step. Use this to move from one phase to the next
    /// without a remove followed by an add.
    /// </summary>
    public void ReplaceCurrentPhase(string newId, GameStateEntity newEntity) {
        var index = GameStateComponentsLookup.CurrentPhase;
        var component = (TelleFen.CurrentPhaseComponent)CreateComponent(index, typeof(TelleFen.CurrentPhaseComponent));
        component.id = newId;
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveCurrentPhase() {
        RemoveComponent(GameStateComponentsLookup.CurrentPhase);
    }

    /// <summary>
    /// Holds a single float. Nothing here counts it down or checks its range, so zero or negative
    /// values are stored as given.
    /// </summary>
    public TelleFen.DelayComponent delay { get { return (TelleFen.DelayComponent)GetComponent(GameStateComponentsLookup.Delay); } }
    public bool hasDelay { get { return HasComponent(GameStateComponentsLookup.Delay); } }

    public void AddDelay(float newValue) {
        var index = GameStateComponentsLookup.Delay;
        var component = (TelleFen.DelayComponent)CreateComponent(index, typeof(TelleFen.DelayComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace is the way to update the delay repeatedly. For example, a value of 1.5 replaced by
    /// 1.0 produces a new component and pushes the old one to the pool.
    /// </summary>
    public void ReplaceDelay(float newValue) {
        var index = GameStateComponentsLookup.Delay;
        var component = (TelleFen.DelayComponent)CreateComponent(index, typeof(TelleFen.DelayComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelay() {
        RemoveComponent(GameStateComponentsLookup.Delay);
    }

    /// <summary>
    /// Destroyed is a marker like Activated. Its setter follows the same skip-if-equal rule, so
    /// writing true twice adds the marker only once.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameStateComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = GameStateComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // The pool is used when it has an instance; otherwise the entity gets the
                    // static destroyedComponent that other entities may also hold.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a GameEntity, which is an entity of a different context, by reference. The getter
    /// throws if the slot is empty.
    /// </summary>
    public TelleFen.FindMatchSourceComponent findMatchSource { get { return (TelleFen.FindMatchSourceComponent)GetComponent(GameStateComponentsLookup.FindMatchSource); } }
    public bool hasFindMatchSource { get { return HasComponent(GameStateComponentsLookup.FindMatchSource); } }

    /// <summary>
    /// No null check is made, so a null newEntity is stored and attached like any other value.
    /// </summary>
    public void AddFindMatchSource(GameEntity newEntity) {
        var index = GameStateComponentsLookup.FindMatchSource;
        var component = (TelleFen.FindMatchSourceComponent)CreateComponent(index, typeof(TelleFen.FindMatchSourceComponent));
        component.entity = newEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing points the slot at another GameEntity. The previously referenced entity is not
    /// touched.
    /// </summary>
    public void ReplaceFindMatchSource(GameEntity newEntity) {
        var index = GameStateComponentsLookup.FindMatchSource;
        var component = (TelleFen.FindMatchSourceComponent)CreateComponent(index, typeof(TelleFen.FindMatchSourceComponent));
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveFindMatchSource() {
        RemoveComponent(GameStateComponentsLookup.FindMatchSource);
    }

    /// <summary>
    /// This flag uses the same toggle pattern. Writing false on an entity that never had the marker
    /// does nothing, because of the equality check.
    /// </summary>
    public bool isFinishBoosterShow {
        get { return HasComponent(GameStateComponentsLookup.FinishBoosterShow); }
        set {
            if (value != isFinishBoosterShow) {
                var index = GameStateComponentsLookup.FinishBoosterShow;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : finishBoosterShowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Finished is a presence-only marker. Writing true when it is already set leaves the existing
    /// component in place, with no new add event.
    /// </summary>
    public bool isFinished {
        get { return HasComponent(GameStateComponentsLookup.Finished); }
        set {
            if (value != isFinished) {
                var index = GameStateComponentsLookup.Finished;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pooled instance first, shared static finishedComponent second.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : finishedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same toggle rule: only an actual change of state calls AddComponent or RemoveComponent.
    /// </summary>
    public bool isFinishShowStoryPhase {
        get { return HasComponent(GameStateComponentsLookup.FinishShowStoryPhase); }
        set {
            if (value != isFinishShowStoryPhase) {
                var index = GameStateComponentsLookup.FinishShowStoryPhase;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : finishShowStoryPhaseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The marker is added from the pool or the static instance and removed back to the pool.
    /// Repeated writes of the same value are ignored.
    /// </summary>
    public bool isFinishShowTutorialPhase {
        get { return HasComponent(GameStateComponentsLookup.FinishShowTutorialPhase); }
        set {
            if (value != isFinishShowTutorialPhase) {
                var index = GameStateComponentsLookup.FinishShowTutorialPhase;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : finishShowTutorialPhaseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the fixed step length as a float. The value is stored without checks.
    /// </summary>
    public TelleFen.FixedTickComponent fixedTick { get { return (TelleFen.FixedTickComponent)GetComponent(GameStateComponentsLookup.FixedTick); } }
    public bool hasFixedTick { get { return HasComponent(GameStateComponentsLookup.FixedTick); } }

    public void AddFixedTick(float newFixedDeltaTime) {
        var index = GameStateComponentsLookup.FixedTick;
        var component = (TelleFen.FixedTickComponent)CreateComponent(index, typeof(TelleFen.FixedTickComponent));
        component.fixedDeltaTime = newFixedDeltaTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Per-step updates come through Replace, which also covers the first call when no FixedTick
    /// exists yet.
    /// </summary>
    public void ReplaceFixedTick(float newFixedDeltaTime) {
        var index = GameStateComponentsLookup.FixedTick;
        var component = (TelleFen.FixedTickComponent)CreateComponent(index, typeof(TelleFen.FixedTickComponent));
        component.fixedDeltaTime = newFixedDeltaTime;
        ReplaceComponent(index, component);
    }

    public void RemoveFixedTick() {
        RemoveComponent(GameStateComponentsLookup.FixedTick);
    }

    /// <summary>
    /// Wraps a TelleFen.GameConfigData value under one slot. The getter throws if AddGameConfig or
    /// ReplaceGameConfig has not run.
    /// </summary>
    public TelleFen.GameConfigComponent gameConfig { get { return (TelleFen.GameConfigComponent)GetComponent(GameStateComponentsLookup.GameConfig); } }
    public bool hasGameConfig { get { return HasComponent(GameStateComponentsLookup.GameConfig); } }

    /// <summary>
    /// Whatever newData is, it is assigned as given. For a reference type, later edits to it by the
    /// caller show through this component.
    /// </summary>
    public void AddGameConfig(TelleFen.GameConfigData newData) {
        var index = GameStateComponentsLookup.GameConfig;
        var component = (TelleFen.GameConfigComponent)CreateComponent(index, typeof(TelleFen.GameConfigComponent));
        component.data = newData;
        AddComponent(index, component);
    }

    public void ReplaceGameConfig(TelleFen.GameConfigData newData) {
        var index = GameStateComponentsLookup.GameConfig;
        var component = (TelleFen.GameConfigComponent)CreateComponent(index, typeof(TelleFen.GameConfigComponent));
        component.data = newData;
        ReplaceComponent(index, component);
    }

    public void RemoveGameConfig() {
        RemoveComponent(GameStateComponentsLookup.GameConfig);
    }

    /// <summary>
    /// Carries the id of a turn as a string. Nothing here checks it against the ids held in any
    /// game-mode component.
    /// </summary>
    public TelleFen.GameModeChangeTurnComponent gameModeChangeTurn { get { return (TelleFen.GameModeChangeTurnComponent)GetComponent(GameStateComponentsLookup.GameModeChangeTurn); } }
    public bool hasGameModeChangeTurn { get { return HasComponent(GameStateComponentsLookup.GameModeChangeTurn); } }

    /// <summary>
    /// Throws when a GameModeChangeTurn is already present; ReplaceGameModeChangeTurn is the
    /// variant that tolerates an existing one.
    /// </summary>
    public void AddGameModeChangeTurn(string newTurnId) {
        var index = GameStateComponentsLookup.GameModeChangeTurn;
        var component = (TelleFen.GameModeChangeTurnComponent)CreateComponent(index, typeof(TelleFen.GameModeChangeTurnComponent));
        component.turnId = newTurnId;
        AddComponent(index, component);
    }

    public void ReplaceGameModeChangeTurn(string newTurnId) {
        var index = GameStateComponentsLookup.GameModeChangeTurn;
        var component = (TelleFen.GameModeChangeTurnComponent)CreateComponent(index, typeof(TelleFen.GameModeChangeTurnComponent));
        component.turnId = newTurnId;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModeChangeTurn() {
        RemoveComponent(GameStateComponentsLookup.GameModeChangeTurn);
    }

    /// <summary>
    /// A presence-only marker handled by the same skip-if-equal setter as the other flags.
    /// </summary>
    public bool isGameModeNextTurn {
        get { return HasComponent(GameStateComponentsLookup.GameModeNextTurn); }
        set {
            if (value != isGameModeNextTurn) {
                var index = GameStateComponentsLookup.GameModeNextTurn;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameModeNextTurnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Unlike the Paused flag, this component carries a bool, so presence and value differ: the
    /// slot can be filled with pause set to false.
    /// </summary>
    public TelleFen.GameModePauseComponent gameModePause { get { return (TelleFen.GameModePauseComponent)GetComponent(GameStateComponentsLookup.GameModePause); } }
    public bool hasGameModePause { get { return HasComponent(GameStateComponentsLookup.GameModePause); } }

    /// <summary>
    /// Adding with newPause false still fills the slot, so hasGameModePause becomes true either
    /// way.
    /// </summary>
    public void AddGameModePause(bool newPause) {
        var index = GameStateComponentsLookup.GameModePause;
        var component = (TelleFen.GameModePauseComponent)CreateComponent(index, typeof(TelleFen.GameModePauseComponent));
        component.pause = newPause;
        AddComponent(index, component);
    }

    public void ReplaceGameModePause(bool newPause) {
        var index = GameStateComponentsLookup.GameModePause;
        var component = (TelleFen.GameModePauseComponent)CreateComponent(index, typeof(TelleFen.GameModePauseComponent));
        component.pause = newPause;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModePause() {
        RemoveComponent(GameStateComponentsLookup.GameModePause);
    }

    /// <summary>
    /// Holds the id of a game mode as a string. The same shape appears in MetaGameModeStart, which
    /// is a separate slot with its own index.
    /// </summary>
    public TelleFen.GameModeStartComponent gameModeStart { get { return (TelleFen.GameModeStartComponent)GetComponent(GameStateComponentsLookup.GameModeStart); } }
    public bool hasGameModeStart { get { return HasComponent(GameStateComponentsLookup.GameModeStart); } }

    public void AddGameModeStart(string newGameModeId) {
        var index = GameStateComponentsLookup.GameModeStart;
        var component = (TelleFen.GameModeStartComponent)CreateComponent(index, typeof(TelleFen.GameModeStartComponent));
        component.gameModeId = newGameModeId;
        AddComponent(index, component);
    }

    public void ReplaceGameModeStart(string newGameModeId) {
        var index = GameStateComponentsLookup.GameModeStart;
        var component = (TelleFen.GameModeStartComponent)CreateComponent(index, typeof(TelleFen.GameModeStartComponent));
        component.gameModeId = newGameModeId;
        ReplaceComponent(index, component);
    }

    public void RemoveGameModeStart() {
        RemoveComponent(GameStateComponentsLookup.GameModeStart);
    }

    /// <summary>
    /// Marker toggle. Setting it false removes the component and pools it for a later true.
    /// </summary>
    public bool isGameModeStop {
        get { return HasComponent(GameStateComponentsLookup.GameModeStop); }
        set {
            if (value != isGameModeStop) {
                var index = GameStateComponentsLookup.GameModeStop;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : gameModeStopComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Bundles a mode id, an ordered list of turn ids, named win, lose and change-board turns, and
    /// the id of the current turn.
    /// </summary>
    public TelleFen.GameplayGameModeComponent gameplayGameMode { get { return (TelleFen.GameplayGameModeComponent)GetComponent(GameStateComponentsLookup.GameplayGameMode); } }
    public bool hasGameplayGameMode { get { return HasComponent(GameStateComponentsLookup.GameplayGameMode); } }

    /// <summary>
    /// The turns list is stored by reference, not copied, so a caller that later edits newTurns
    /// changes what this component holds. Null strings and lists are accepted unchanged.
    /// </summary>
    public void AddGameplayGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newWinTurn, string newLoseTurn, string newChangeBoardTurn, string newCurrentTurnId) {
        var index = GameStateComponentsLookup.GameplayGameMode;
        var component = (TelleFen.GameplayGameModeComponent)CreateComponent(index, typeof(TelleFen.GameplayGameModeComponent));
        component.id = newId;
        component.turns = newTurns;
        component.winTurn = newWinTurn;
        component.loseTurn = newLoseTurn;
        component.changeBoardTurn = newChangeBoardTurn;
        component.currentTurnId = newCurrentTurnId;
        AddComponent(index, component);
    }

    /// <summary>
    /// All six fields are rewritten even if only currentTurnId changes. For example, moving from
    /// one turn to the next means passing the same id, list and named turns again with the new
    /// current id.
    /// </summary>
    public void ReplaceGameplayGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newWinTurn, string newLoseTurn, string newChangeBoardTurn, string newCurrentTurnId) {
        var index = GameStateComponentsLookup.GameplayGameMode;
        var component = (TelleFen.GameplayGameModeComponent)CreateComponent(index, typeof(TelleFen.GameplayGameModeComponent));
        component.id = newId;
        component.turns = newTurns;
        component.winTurn = newWinTurn;
        component.loseTurn = newLoseTurn;
        component.changeBoardTurn = newChangeBoardTurn;
        component.currentTurnId = newCurrentTurnId;
        ReplaceComponent(index, component);
    }

    public void RemoveGameplayGameMode() {
        RemoveComponent(GameStateComponentsLookup.GameplayGameMode);
    }

    /// <summary>
    /// Holds a single won bool. A loss is a filled slot with won false, not an empty slot.
    /// </summary>
    public TelleFen.GameResultComponent gameResult { get { return (TelleFen.GameResultComponent)GetComponent(GameStateComponentsLookup.GameResult); } }
    public bool hasGameResult { get { return HasComponent(GameStateComponentsLookup.GameResult); } }

    /// <summary>
    /// Throws if a result is already attached. Changing an existing outcome goes through
    /// ReplaceGameResult.
    /// </summary>
    public void AddGameResult(bool newWon) {
        var index = GameStateComponentsLookup.GameResult;
        var component = (TelleFen.GameResultComponent)CreateComponent(index, typeof(TelleFen.GameResultComponent));
        component.won = newWon;
        AddComponent(index, component);
    }

    public void ReplaceGameResult(bool newWon) {
        var index = GameStateComponentsLookup.GameResult;
        var component = (TelleFen.GameResultComponent)CreateComponent(index, typeof(TelleFen.GameResultComponent));
        component.won = newWon;
        ReplaceComponent(index, component);
    }

    public void RemoveGameResult() {
        RemoveComponent(GameStateComponentsLookup.GameResult);
    }

    /// <summary>
    /// Holds the list of IGameStateActivatedListener observers for this entity under its own slot,
    /// separate from the Activated flag itself.
    /// </summary>
    public GameStateActivatedListenerComponent gameStateActivatedListener { get { return (GameStateActivatedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateActivatedListener); } }
    public bool hasGameStateActivatedListener { get { return HasComponent(GameStateComponentsLookup.GameStateActivatedListener); } }

    /// <summary>
    /// Attaches a component around the given list, kept by reference, so the caller and the
    /// component then share one list.
    /// </summary>
    public void AddGameStateActivatedListener(System.Collections.Generic.List<IGameStateActivatedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateActivatedListener;
        var component = (GameStateActivatedListenerComponent)CreateComponent(index, typeof(GameStateActivatedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateActivatedListener(System.Collections.Generic.List<IGameStateActivatedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateActivatedListener;
        var component = (GameStateActivatedListenerComponent)CreateComponent(index, typeof(GameStateActivatedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateActivatedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateActivatedListener);
    }

    /// <summary>
    /// Reuses the current list when the component exists and otherwise starts an empty one. Replace
    /// then both creates the slot on first use and raises a replaced event on later ones. Calling
    /// this twice with the same listener adds it twice, because List.Add allows duplicates.
    /// </summary>
    public void AddGameStateActivatedListener(IGameStateActivatedListener value) {
        var listeners = hasGameStateActivatedListener
            ? gameStateActivatedListener.value
            : new System.Collections.Generic.List<IGameStateActivatedListener>();
        listeners.Add(value);
        ReplaceGameStateActivatedListener(listeners);
    }

    /// <summary>
    /// Reads the listener component with no has-check, so the entity must already have it.
    /// List.Remove drops only the first match and does nothing for an unknown listener. For
    /// example, [a, b] minus a leaves [b] and is replaced; removing b then leaves 0 entries, so the
    /// component is detached. With removeComponentWhenEmpty false, an empty list stays attached
    /// instead.
    /// </summary>
    public void RemoveGameStateActivatedListener(IGameStateActivatedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateActivatedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateActivatedListener();
        } else {
            ReplaceGameStateActivatedListener(listeners);
        }
    }

    /// <summary>
    /// Holds the observers of the Activated marker's removal, kept apart from the activated-added
    /// listeners at GameStateActivatedListener.
    /// </summary>
    public GameStateActivatedRemovedListenerComponent gameStateActivatedRemovedListener { get { return (GameStateActivatedRemovedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateActivatedRemovedListener); } }
    public bool hasGameStateActivatedRemovedListener { get { return HasComponent(GameStateComponentsLookup.GameStateActivatedRemovedListener); } }

    public void AddGameStateActivatedRemovedListener(System.Collections.Generic.List<IGameStateActivatedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateActivatedRemovedListener;
        var component = (GameStateActivatedRemovedListenerComponent)CreateComponent(index, typeof(GameStateActivatedRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateActivatedRemovedListener(System.Collections.Generic.List<IGameStateActivatedRemovedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateActivatedRemovedListener;
        var component = (GameStateActivatedRemovedListenerComponent)CreateComponent(index, typeof(GameStateActivatedRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateActivatedRemovedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateActivatedRemovedListener);
    }

    /// <summary>
    /// Same grow-and-replace step as for the activated listeners. A missing component means a new
    /// list, and duplicates are kept.
    /// </summary>
    public void AddGameStateActivatedRemovedListener(IGameStateActivatedRemovedListener value) {
        var listeners = hasGameStateActivatedRemovedListener
            ? gameStateActivatedRemovedListener.value
            : new System.Collections.Generic.List<IGameStateActivatedRemovedListener>();
        listeners.Add(value);
        ReplaceGameStateActivatedRemovedListener(listeners);
    }

    /// <summary>
    /// The entity must already have this listener component. The component is dropped only when the
    /// list reaches zero and removeComponentWhenEmpty is true; otherwise the possibly unchanged
    /// list is written back through Replace.
    /// </summary>
    public void RemoveGameStateActivatedRemovedListener(IGameStateActivatedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateActivatedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateActivatedRemovedListener();
        } else {
            ReplaceGameStateActivatedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Stores the IGameStateDestroyedListener list for this entity, addressed by its own lookup
    /// index.
    /// </summary>
    public GameStateDestroyedListenerComponent gameStateDestroyedListener { get { return (GameStateDestroyedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }
    public bool hasGameStateDestroyedListener { get { return HasComponent(GameStateComponentsLookup.GameStateDestroyedListener); } }

    public void AddGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = (GameStateDestroyedListenerComponent)CreateComponent(index, typeof(GameStateDestroyedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateDestroyedListener(System.Collections.Generic.List<IGameStateDestroyedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateDestroyedListener;
        var component = (GameStateDestroyedListenerComponent)CreateComponent(index, typeof(GameStateDestroyedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateDestroyedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateDestroyedListener);
    }

    /// <summary>
    /// First use creates the list and Replace attaches it. Later calls append to that same list
    /// object and replace the component around it.
    /// </summary>
    public void AddGameStateDestroyedListener(IGameStateDestroyedListener value) {
        var listeners = hasGameStateDestroyedListener
            ? gameStateDestroyedListener.value
            : new System.Collections.Generic.List<IGameStateDestroyedListener>();
        listeners.Add(value);
        ReplaceGameStateDestroyedListener(listeners);
    }

    /// <summary>
    /// Reads the component unconditionally, so this throws if no destroyed listener was ever added.
    /// For example, a list of one listener that is removed leaves Count 0, and the component is
    /// removed by default.
    /// </summary>
    public void RemoveGameStateDestroyedListener(IGameStateDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateDestroyedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateDestroyedListener();
        } else {
            ReplaceGameStateDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// Keeps the observers for the Finished marker as a list on this entity.
    /// </summary>
    public GameStateFinishedListenerComponent gameStateFinishedListener { get { return (GameStateFinishedListenerComponent)GetComponent(GameStateComponentsLookup.GameStateFinishedListener); } }
    public bool hasGameStateFinishedListener { get { return HasComponent(GameStateComponentsLookup.GameStateFinishedListener); } }

    public void AddGameStateFinishedListener(System.Collections.Generic.List<IGameStateFinishedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateFinishedListener;
        var component = (GameStateFinishedListenerComponent)CreateComponent(index, typeof(GameStateFinishedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceGameStateFinishedListener(System.Collections.Generic.List<IGameStateFinishedListener> newValue) {
        var index = GameStateComponentsLookup.GameStateFinishedListener;
        var component = (GameStateFinishedListenerComponent)CreateComponent(index, typeof(GameStateFinishedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameStateFinishedListener() {
        RemoveComponent(GameStateComponentsLookup.GameStateFinishedListener);
    }

    /// <summary>
    /// Appends to the existing list or a new one, then replaces the component. The same listener
    /// passed twice appears twice.
    /// </summary>
    public void AddGameStateFinishedListener(IGameStateFinishedListener value) {
        var listeners = hasGameStateFinishedListener
            ? gameStateFinishedListener.value
            : new System.Collections.Generic.List<IGameStateFinishedListener>();
        listeners.Add(value);
        ReplaceGameStateFinishedListener(listeners);
    }

    /// <summary>
    /// Removing a listener that is not in the list still writes the list back through Replace,
    /// unless the list is already empty and the default flag drops the component.
    /// </summary>
    public void RemoveGameStateFinishedListener(IGameStateFinishedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameStateFinishedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameStateFinishedListener();
        } else {
            ReplaceGameStateFinishedListener(listeners);
        }
    }

    /// <summary>
    /// Holds whether input is enabled as a bool. As with GameModePause, a filled slot can still say
    /// false.
    /// </summary>
    public TelleFen.InputStateComponent inputState { get { return (TelleFen.InputStateComponent)GetComponent(GameStateComponentsLookup.InputState); } }
    public bool hasInputState { get { return HasComponent(GameStateComponentsLookup.InputState); } }

    public void AddInputState(bool newEnabled) {
        var index = GameStateComponentsLookup.InputState;
        var component = (TelleFen.InputStateComponent)CreateComponent(index, typeof(TelleFen.InputStateComponent));
        component.enabled = newEnabled;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace covers both the first assignment and later toggles, so callers need no hasInputState
    /// check.
    /// </summary>
    public void ReplaceInputState(bool newEnabled) {
        var index = GameStateComponentsLookup.InputState;
        var component = (TelleFen.InputStateComponent)CreateComponent(index, typeof(TelleFen.InputStateComponent));
        component.enabled = newEnabled;
        ReplaceComponent(index, component);
    }

    public void RemoveInputState() {
        RemoveComponent(GameStateComponentsLookup.InputState);
    }

    /// <summary>
    /// Holds a float. Nothing in this type decreases it over time or removes it at zero.
    /// </summary>
    public TelleFen.LifeTimeComponent lifeTime { get { return (TelleFen.LifeTimeComponent)GetComponent(GameStateComponentsLookup.LifeTime); } }
    public bool hasLifeTime { get { return HasComponent(GameStateComponentsLookup.LifeTime); } }

    public void AddLifeTime(float newValue) {
        var index = GameStateComponentsLookup.LifeTime;
        var component = (TelleFen.LifeTimeComponent)CreateComponent(index, typeof(TelleFen.LifeTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each update builds a new component and pools the old one, so a reference kept from an
    /// earlier lifeTime read does not see the new value.
    /// </summary>
    public void ReplaceLifeTime(float newValue) {
        var index = GameStateComponentsLookup.LifeTime;
        var component = (TelleFen.LifeTimeComponent)CreateComponent(index, typeof(TelleFen.LifeTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLifeTime() {
        RemoveComponent(GameStateComponentsLookup.LifeTime);
    }

    /// <summary>
    /// Holds a move limit as an int. No bounds are enforced here, so zero or negative counts are
    /// stored as given.
    /// </summary>
    public TelleFen.MaxMovesComponent maxMoves { get { return (TelleFen.MaxMovesComponent)GetComponent(GameStateComponentsLookup.MaxMoves); } }
    public bool hasMaxMoves { get { return HasComponent(GameStateComponentsLookup.MaxMoves); } }

    public void AddMaxMoves(int newCount) {
        var index = GameStateComponentsLookup.MaxMoves;
        var component = (TelleFen.MaxMovesComponent)CreateComponent(index, typeof(TelleFen.MaxMovesComponent));
        component.count = newCount;
        AddComponent(index, component);
    }

    public void ReplaceMaxMoves(int newCount) {
        var index = GameStateComponentsLookup.MaxMoves;
        var component = (TelleFen.MaxMovesComponent)CreateComponent(index, typeof(TelleFen.MaxMovesComponent));
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxMoves() {
        RemoveComponent(GameStateComponentsLookup.MaxMoves);
    }

    /// <summary>
    /// List of IMaxMovesListener observers attached to the entity that holds MaxMoves.
    /// </summary>
    public MaxMovesListenerComponent maxMovesListener { get { return (MaxMovesListenerComponent)GetComponent(GameStateComponentsLookup.MaxMovesListener); } }
    public bool hasMaxMovesListener { get { return HasComponent(GameStateComponentsLookup.MaxMovesListener); } }

    public void AddMaxMovesListener(System.Collections.Generic.List<IMaxMovesListener> newValue) {
        var index = GameStateComponentsLookup.MaxMovesListener;
        var component = (MaxMovesListenerComponent)CreateComponent(index, typeof(MaxMovesListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMaxMovesListener(System.Collections.Generic.List<IMaxMovesListener> newValue) {
        var index = GameStateComponentsLookup.MaxMovesListener;
        var component = (MaxMovesListenerComponent)CreateComponent(index, typeof(MaxMovesListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxMovesListener() {
        RemoveComponent(GameStateComponentsLookup.MaxMovesListener);
    }

    /// <summary>
    /// Creates the list on first use and appends on later calls. Replace reattaches it in both
    /// cases.
    /// </summary>
    public void AddMaxMovesListener(IMaxMovesListener value) {
        var listeners = hasMaxMovesListener
            ? maxMovesListener.value
            : new System.Collections.Generic.List<IMaxMovesListener>();
        listeners.Add(value);
        ReplaceMaxMovesListener(listeners);
    }

    /// <summary>
    /// The entity must have the listener component. An emptied list removes it unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveMaxMovesListener(IMaxMovesListener value, bool removeComponentWhenEmpty = true) {
        var listeners = maxMovesListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMaxMovesListener();
        } else {
            ReplaceMaxMovesListener(listeners);
        }
    }

    /// <summary>
    /// Describes a mode with an id, an ordered turn-id list, an initial turn id and the current
    /// turn id. It has fewer fields than GameplayGameMode, which also names win, lose and
    /// change-board turns.
    /// </summary>
    public TelleFen.MetagameGameModeComponent metagameGameMode { get { return (TelleFen.MetagameGameModeComponent)GetComponent(GameStateComponentsLookup.MetagameGameMode); } }
    public bool hasMetagameGameMode { get { return HasComponent(GameStateComponentsLookup.MetagameGameMode); } }

    /// <summary>
    /// The turns list is kept by reference, so later edits by the caller show through. Nothing
    /// checks that newInitTurn or newCurrentTurnId appears in newTurns.
    /// </summary>
    public void AddMetagameGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newInitTurn, string newCurrentTurnId) {
        var index = GameStateComponentsLookup.MetagameGameMode;
        var component = (TelleFen.MetagameGameModeComponent)CreateComponent(index, typeof(TelleFen.MetagameGameModeComponent));
        component.id = newId;
        component.turns = newTurns;
        component.initTurn = newInitTurn;
        component.currentTurnId = newCurrentTurnId;
        AddComponent(index, component);
    }

    /// <summary>
    /// All four fields are rewritten on every replace, so moving the current turn means passing the
    /// id, list and initial turn again.
    /// </summary>
    public void ReplaceMetagameGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newInitTurn, string newCurrentTurnId) {
        var index = GameStateComponentsLookup.MetagameGameMode;
        var component = (TelleFen.MetagameGameModeComponent)CreateComponent(index, typeof(TelleFen.MetagameGameModeComponent));
        component.id = newId;
        component.turns = newTurns;
        component.initTurn = newInitTurn;
        component.currentTurnId = newCurrentTurnId;
        ReplaceComponent(index, component);
    }

    public void RemoveMetagameGameMode() {
        RemoveComponent(GameStateComponentsLookup.MetagameGameMode);
    }

    /// <summary>
    /// Typed from the Priravex.BSM namespace, unlike the other components here, yet stored and
    /// addressed through GameStateComponentsLookup like them.
    /// </summary>
    public Priravex.BSM.MetaGameModeStartComponent metaGameModeStart { get { return (Priravex.BSM.MetaGameModeStartComponent)GetComponent(GameStateComponentsLookup.MetaGameModeStart); } }
    public bool hasMetaGameModeStart { get { return HasComponent(GameStateComponentsLookup.MetaGameModeStart); } }

    /// <summary>
    /// Stores the mode id string. Throws if a MetaGameModeStart is already present.
    /// </summary>
    public void AddMetaGameModeStart(string newGameModeId) {
        var index = GameStateComponentsLookup.MetaGameModeStart;
        var component = (Priravex.BSM.MetaGameModeStartComponent)CreateComponent(index, typeof(Priravex.BSM.MetaGameModeStartComponent));
        component.gameModeId = newGameModeId;
        AddComponent(index, component);
    }

    public void ReplaceMetaGameModeStart(string newGameModeId) {
        var index = GameStateComponentsLookup.MetaGameModeStart;
        var component = (Priravex.BSM.MetaGameModeStartComponent)CreateComponent(index, typeof(Priravex.BSM.MetaGameModeStartComponent));
        component.gameModeId = newGameModeId;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaGameModeStart() {
        RemoveComponent(GameStateComponentsLookup.MetaGameModeStart);
    }

    /// <summary>
    /// Holds a move count as an int, kept in a slot apart from MaxMoves and RemoveMove.
    /// </summary>
    public TelleFen.MovesComponent moves { get { return (TelleFen.MovesComponent)GetComponent(GameStateComponentsLookup.Moves); } }
    public bool hasMoves { get { return HasComponent(GameStateComponentsLookup.Moves); } }

    public void AddMoves(int newCount) {
        var index = GameStateComponentsLookup.Moves;
        var component = (TelleFen.MovesComponent)CreateComponent(index, typeof(TelleFen.MovesComponent));
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// A new count, for example 5 after 6, replaces the whole component rather than editing count
    /// in place, so the entity's replaced event fires.
    /// </summary>
    public void ReplaceMoves(int newCount) {
        var index = GameStateComponentsLookup.Moves;
        var component = (TelleFen.MovesComponent)CreateComponent(index, typeof(TelleFen.MovesComponent));
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveMoves() {
        RemoveComponent(GameStateComponentsLookup.Moves);
    }

    /// <summary>
    /// List of IMovesListener observers on the entity that holds Moves.
    /// </summary>
    public MovesListenerComponent movesListener { get { return (MovesListenerComponent)GetComponent(GameStateComponentsLookup.MovesListener); } }
    public bool hasMovesListener { get { return HasComponent(GameStateComponentsLookup.MovesListener); } }

    public void AddMovesListener(System.Collections.Generic.List<IMovesListener> newValue) {
        var index = GameStateComponentsLookup.MovesListener;
        var component = (MovesListenerComponent)CreateComponent(index, typeof(MovesListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMovesListener(System.Collections.Generic.List<IMovesListener> newValue) {
        var index = GameStateComponentsLookup.MovesListener;
        var component = (MovesListenerComponent)CreateComponent(index, typeof(MovesListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovesListener() {
        RemoveComponent(GameStateComponentsLookup.MovesListener);
    }

    /// <summary>
    /// Shares the existing list when present. A new list is made only when no MovesListener is
    /// attached.
    /// </summary>
    public void AddMovesListener(IMovesListener value) {
        var listeners = hasMovesListener
            ? movesListener.value
            : new System.Collections.Generic.List<IMovesListener>();
        listeners.Add(value);
        ReplaceMovesListener(listeners);
    }

    /// <summary>
    /// Throws without an existing MovesListener, because the getter is read directly. The component
    /// is dropped when the last listener leaves, unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveMovesListener(IMovesListener value, bool removeComponentWhenEmpty = true) {
        var listeners = movesListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveMovesListener();
        } else {
            ReplaceMovesListener(listeners);
        }
    }

    /// <summary>
    /// Holds three independent bools about what to change for the next level; any combination,
    /// including all false, is accepted.
    /// </summary>
    public TelleFen.NextLevelComponent nextLevel { get { return (TelleFen.NextLevelComponent)GetComponent(GameStateComponentsLookup.NextLevel); } }
    public bool hasNextLevel { get { return HasComponent(GameStateComponentsLookup.NextLevel); } }

    /// <summary>
    /// All three flags are set before the add, so listeners reacting to the add never see a partly
    /// filled component.
    /// </summary>
    public void AddNextLevel(bool newChangeStage, bool newChangeObstacles, bool newChangeCollector) {
        var index = GameStateComponentsLookup.NextLevel;
        var component = (TelleFen.NextLevelComponent)CreateComponent(index, typeof(TelleFen.NextLevelComponent));
        component.changeStage = newChangeStage;
        component.changeObstacles = newChangeObstacles;
        component.changeCollector = newChangeCollector;
        AddComponent(index, component);
    }

    public void ReplaceNextLevel(bool newChangeStage, bool newChangeObstacles, bool newChangeCollector) {
        var index = GameStateComponentsLookup.NextLevel;
        var component = (TelleFen.NextLevelComponent)CreateComponent(index, typeof(TelleFen.NextLevelComponent));
        component.changeStage = newChangeStage;
        component.changeObstacles = newChangeObstacles;
        component.changeCollector = newChangeCollector;
        ReplaceComponent(index, component);
    }

    public void RemoveNextLevel() {
        RemoveComponent(GameStateComponentsLookup.NextLevel);
    }

    /// <summary>
    /// Paused is a presence-only marker, distinct from GameModePause, which carries a value.
    /// </summary>
    public bool isPaused {
        get { return HasComponent(GameStateComponentsLookup.Paused); }
        set {
            if (value != isPaused) {
                var index = GameStateComponentsLookup.Paused;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is preferred, and the shared static pausedComponent is
                    // used when the pool is empty.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pausedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Points at a GameStateEntity by reference. The other entity is neither checked for having a
    /// Phase nor copied.
    /// </summary>
    public TelleFen.PhaseActivateComponent phaseActivate { get { return (TelleFen.PhaseActivateComponent)GetComponent(GameStateComponentsLookup.PhaseActivate); } }
    public bool hasPhaseActivate { get { return HasComponent(GameStateComponentsLookup.PhaseActivate); } }

    /// <summary>
    /// Throws if PhaseActivate is already on this entity.
    /// </summary>
    public void AddPhaseActivate(GameStateEntity newPhaseEntity) {
        var index = GameStateComponentsLookup.PhaseActivate;
        var component = (TelleFen.PhaseActivateComponent)CreateComponent(index, typeof(TelleFen.PhaseActivateComponent));
        component.phaseEntity = newPhaseEntity;
        AddComponent(index, component);
    }

    public void ReplacePhaseActivate(GameStateEntity newPhaseEntity) {
        var index = GameStateComponentsLookup.PhaseActivate;
        var component = (TelleFen.PhaseActivateComponent)CreateComponent(index, typeof(TelleFen.PhaseActivateComponent));
        component.phaseEntity = newPhaseEntity;
        ReplaceComponent(index, component);
    }

    public void RemovePhaseActivate() {
        RemoveComponent(GameStateComponentsLookup.PhaseActivate);
    }

    /// <summary>
    /// Holds a phase id, a float start delay and the id of the turn the phase belongs to.
    /// </summary>
    public TelleFen.PhaseComponent phase { get { return (TelleFen.PhaseComponent)GetComponent(GameStateComponentsLookup.Phase); } }
    public bool hasPhase { get { return HasComponent(GameStateComponentsLookup.Phase); } }

    /// <summary>
    /// The three values are stored as given; startDelay is not range-checked and turnId is not
    /// matched against any Turn.
    /// </summary>
    public void AddPhase(string newId, float newStartDelay, string newTurnId) {
        var index = GameStateComponentsLookup.Phase;
        var component = (TelleFen.PhaseComponent)CreateComponent(index, typeof(TelleFen.PhaseComponent));
        component.id = newId;
        component.startDelay = newStartDelay;
        component.turnId = newTurnId;
        AddComponent(index, component);
    }

    public void ReplacePhase(string newId, float newStartDelay, string newTurnId) {
        var index = GameStateComponentsLookup.Phase;
        var component = (TelleFen.PhaseComponent)CreateComponent(index, typeof(TelleFen.PhaseComponent));
        component.id = newId;
        component.startDelay = newStartDelay;
        component.turnId = newTurnId;
        ReplaceComponent(index, component);
    }

    public void RemovePhase() {
        RemoveComponent(GameStateComponentsLookup.Phase);
    }

    /// <summary>
    /// Refers by reference to the phase entity named in the slot. Reading it while empty throws.
    /// </summary>
    public TelleFen.PhaseFinishComponent phaseFinish { get { return (TelleFen.PhaseFinishComponent)GetComponent(GameStateComponentsLookup.PhaseFinish); } }
    public bool hasPhaseFinish { get { return HasComponent(GameStateComponentsLookup.PhaseFinish); } }

    public void AddPhaseFinish(GameStateEntity newPhaseEntity) {
        var index = GameStateComponentsLookup.PhaseFinish;
        var component = (TelleFen.PhaseFinishComponent)CreateComponent(index, typeof(TelleFen.PhaseFinishComponent));
        component.phaseEntity = newPhaseEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing rebinds the slot to another phase entity; the previous one is left as it is.
    /// </summary>
    public void ReplacePhaseFinish(GameStateEntity newPhaseEntity) {
        var index = GameStateComponentsLookup.PhaseFinish;
        var component = (TelleFen.PhaseFinishComponent)CreateComponent(index, typeof(TelleFen.PhaseFinishComponent));
        component.phaseEntity = newPhaseEntity;
        ReplaceComponent(index, component);
    }

    public void RemovePhaseFinish() {
        RemoveComponent(GameStateComponentsLookup.PhaseFinish);
    }

    /// <summary>
    /// Holds an IPhaseService instance on the entity so code that reads this entity can reach the
    /// service through phaseService.instance.
    /// </summary>
    public TelleFen.PhaseServiceComponent phaseService { get { return (TelleFen.PhaseServiceComponent)GetComponent(GameStateComponentsLookup.PhaseService); } }
    public bool hasPhaseService { get { return HasComponent(GameStateComponentsLookup.PhaseService); } }

    /// <summary>
    /// The instance is stored as given, null included. The getter throws until this or
    /// ReplacePhaseService has run.
    /// </summary>
    public void AddPhaseService(TelleFen.IPhaseService newInstance) {
        var index = GameStateComponentsLookup.PhaseService;
        var component = (TelleFen.PhaseServiceComponent)CreateComponent(index, typeof(TelleFen.PhaseServiceComponent));
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplacePhaseService(TelleFen.IPhaseService newInstance) {
        var index = GameStateComponentsLookup.PhaseService;
        var component = (TelleFen.PhaseServiceComponent)CreateComponent(index, typeof(TelleFen.PhaseServiceComponent));
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemovePhaseService() {
        RemoveComponent(GameStateComponentsLookup.PhaseService);
    }

    /// <summary>
    /// Holds a phase id string, distinct from the Phase component's own id field.
    /// </summary>
    public TelleFen.PhaseStartComponent phaseStart { get { return (TelleFen.PhaseStartComponent)GetComponent(GameStateComponentsLookup.PhaseStart); } }
    public bool hasPhaseStart { get { return HasComponent(GameStateComponentsLookup.PhaseStart); } }

    public void AddPhaseStart(string newPhaseId) {
        var index = GameStateComponentsLookup.PhaseStart;
        var component = (TelleFen.PhaseStartComponent)CreateComponent(index, typeof(TelleFen.PhaseStartComponent));
        component.phaseId = newPhaseId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace adds the slot when it is absent, so repeated starts need no remove call in between.
    /// </summary>
    public void ReplacePhaseStart(string newPhaseId) {
        var index = GameStateComponentsLookup.PhaseStart;
        var component = (TelleFen.PhaseStartComponent)CreateComponent(index, typeof(TelleFen.PhaseStartComponent));
        component.phaseId = newPhaseId;
        ReplaceComponent(index, component);
    }

    public void RemovePhaseStart() {
        RemoveComponent(GameStateComponentsLookup.PhaseStart);
    }

    /// <summary>
    /// Holds an int count in a slot separate from Moves and MaxMoves. Nothing here subtracts it
    /// from either.
    /// </summary>
    public TelleFen.RemoveMoveComponent removeMove { get { return (TelleFen.RemoveMoveComponent)GetComponent(GameStateComponentsLookup.RemoveMove); } }
    public bool hasRemoveMove { get { return HasComponent(GameStateComponentsLookup.RemoveMove); } }

    public void AddRemoveMove(int newCount) {
        var index = GameStateComponentsLookup.RemoveMove;
        var component = (TelleFen.RemoveMoveComponent)CreateComponent(index, typeof(TelleFen.RemoveMoveComponent));
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// A new component is created on each call, and the old one goes to the pool.
    /// </summary>
    public void ReplaceRemoveMove(int newCount) {
        var index = GameStateComponentsLookup.RemoveMove;
        var component = (TelleFen.RemoveMoveComponent)CreateComponent(index, typeof(TelleFen.RemoveMoveComponent));
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveRemoveMove() {
        RemoveComponent(GameStateComponentsLookup.RemoveMove);
    }

    /// <summary>
    /// Restarting marker, toggled only on a real change of state.
    /// </summary>
    public bool isRestarting {
        get { return HasComponent(GameStateComponentsLookup.Restarting); }
        set {
            if (value != isRestarting) {
                var index = GameStateComponentsLookup.Restarting;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // The shared static restartingComponent is the fallback when no pooled
                    // instance is available.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : restartingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Another presence-only marker with the same add-from-pool and remove-to-pool rule.
    /// </summary>
    public bool isShowCharacterFinishedPhase {
        get { return HasComponent(GameStateComponentsLookup.ShowCharacterFinishedPhase); }
        set {
            if (value != isShowCharacterFinishedPhase) {
                var index = GameStateComponentsLookup.ShowCharacterFinishedPhase;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showCharacterFinishedPhaseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Groups per-play statistics: float bubble totals, an int for moves used, string time stamps
    /// and a shoot type, tile and layer lists, and power-up data.
    /// </summary>
    public TelleFen.StatsComponent stats { get { return (TelleFen.StatsComponent)GetComponent(GameStateComponentsLookup.Stats); } }
    public bool hasStats { get { return HasComponent(GameStateComponentsLookup.Stats); } }

    /// <summary>
    /// Every one of the thirteen fields is assigned, because a pooled StatsComponent could
    /// otherwise keep values from an earlier play. Both lists are stored by reference, so later
    /// additions by the caller show through.
    /// </summary>
    public void AddStats(float newTotalBubblesCauldron, float newTotalBubblesExploded, float newTotalBubblesSimple, int newUsedMoves, float newTotalBubblesFallen, string newStartAimingTime, string newEndAimigTime, string newShootType, int newBallsChanged, System.Collections.Generic.List<TelleFen.TileDestroyedData> newTilesDestoyed, System.Collections.Generic.List<TelleFen.LayerDestroyedData> newLayersDestoyed, bool newPowerUpUsed, int newDestroyedByPowerUp) {
        var index = GameStateComponentsLookup.Stats;
        var component = (TelleFen.StatsComponent)CreateComponent(index, typeof(TelleFen.StatsComponent));
        component.totalBubblesCauldron = newTotalBubblesCauldron;
        component.totalBubblesExploded = newTotalBubblesExploded;
        component.totalBubblesSimple = newTotalBubblesSimple;
        component.usedMoves = newUsedMoves;
        component.totalBubblesFallen = newTotalBubblesFallen;
        component.startAimingTime = newStartAimingTime;
        component.endAimigTime = newEndAimigTime;
        component.shootType = newShootType;
        component.ballsChanged = newBallsChanged;
        component.tilesDestoyed = newTilesDestoyed;
        component.layersDestoyed = newLayersDestoyed;
        component.powerUpUsed = newPowerUpUsed;
        component.destroyedByPowerUp = newDestroyedByPowerUp;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updating even one counter means passing all thirteen values again. For example, raising
    /// usedMoves from 3 to 4 requires the other twelve to be re-supplied unchanged.
    /// </summary>
    public void ReplaceStats(float newTotalBubblesCauldron, float newTotalBubblesExploded, float newTotalBubblesSimple, int newUsedMoves, float newTotalBubblesFallen, string newStartAimingTime, string newEndAimigTime, string newShootType, int newBallsChanged, System.Collections.Generic.List<TelleFen.TileDestroyedData> newTilesDestoyed, System.Collections.Generic.List<TelleFen.LayerDestroyedData> newLayersDestoyed, bool newPowerUpUsed, int newDestroyedByPowerUp) {
        var index = GameStateComponentsLookup.Stats;
        var component = (TelleFen.StatsComponent)CreateComponent(index, typeof(TelleFen.StatsComponent));
        component.totalBubblesCauldron = newTotalBubblesCauldron;
        component.totalBubblesExploded = newTotalBubblesExploded;
        component.totalBubblesSimple = newTotalBubblesSimple;
        component.usedMoves = newUsedMoves;
        component.totalBubblesFallen = newTotalBubblesFallen;
        component.startAimingTime = newStartAimingTime;
        component.endAimigTime = newEndAimigTime;
        component.shootType = newShootType;
        component.ballsChanged = newBallsChanged;
        component.tilesDestoyed = newTilesDestoyed;
        component.layersDestoyed = newLayersDestoyed;
        component.powerUpUsed = newPowerUpUsed;
        component.destroyedByPowerUp = newDestroyedByPowerUp;
        ReplaceComponent(index, component);
    }

    public void RemoveStats() {
        RemoveComponent(GameStateComponentsLookup.Stats);
    }

    /// <summary>
    /// Holds a long tick count with the float delta time of that tick.
    /// </summary>
    public TelleFen.TickComponent tick { get { return (TelleFen.TickComponent)GetComponent(GameStateComponentsLookup.Tick); } }
    public bool hasTick { get { return HasComponent(GameStateComponentsLookup.Tick); } }

    /// <summary>
    /// The long count avoids the int limit of about 2.1 billion ticks; deltaTime is stored without
    /// checks.
    /// </summary>
    public void AddTick(long newCount, float newDeltaTime) {
        var index = GameStateComponentsLookup.Tick;
        var component = (TelleFen.TickComponent)CreateComponent(index, typeof(TelleFen.TickComponent));
        component.count = newCount;
        component.deltaTime = newDeltaTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// The per-tick update goes through Replace, which also creates the component on the first
    /// call.
    /// </summary>
    public void ReplaceTick(long newCount, float newDeltaTime) {
        var index = GameStateComponentsLookup.Tick;
        var component = (TelleFen.TickComponent)CreateComponent(index, typeof(TelleFen.TickComponent));
        component.count = newCount;
        component.deltaTime = newDeltaTime;
        ReplaceComponent(index, component);
    }

    public void RemoveTick() {
        RemoveComponent(GameStateComponentsLookup.Tick);
    }

    /// <summary>
    /// Refers by reference to the turn entity named in this slot.
    /// </summary>
    public TelleFen.TurnActivateComponent turnActivate { get { return (TelleFen.TurnActivateComponent)GetComponent(GameStateComponentsLookup.TurnActivate); } }
    public bool hasTurnActivate { get { return HasComponent(GameStateComponentsLookup.TurnActivate); } }

    /// <summary>
    /// Throws if TurnActivate is already present; the referenced entity is not checked for having a
    /// Turn.
    /// </summary>
    public void AddTurnActivate(GameStateEntity newTurnEntity) {
        var index = GameStateComponentsLookup.TurnActivate;
        var component = (TelleFen.TurnActivateComponent)CreateComponent(index, typeof(TelleFen.TurnActivateComponent));
        component.turnEntity = newTurnEntity;
        AddComponent(index, component);
    }

    public void ReplaceTurnActivate(GameStateEntity newTurnEntity) {
        var index = GameStateComponentsLookup.TurnActivate;
        var component = (TelleFen.TurnActivateComponent)CreateComponent(index, typeof(TelleFen.TurnActivateComponent));
        component.turnEntity = newTurnEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTurnActivate() {
        RemoveComponent(GameStateComponentsLookup.TurnActivate);
    }

    /// <summary>
    /// Holds a turn's id, an int count, a loop flag, an ordered list of phase ids and the id of the
    /// current phase.
    /// </summary>
    public TelleFen.TurnComponent turn { get { return (TelleFen.TurnComponent)GetComponent(GameStateComponentsLookup.Turn); } }
    public bool hasTurn { get { return HasComponent(GameStateComponentsLookup.Turn); } }

    /// <summary>
    /// The phases list is kept by reference. Nothing checks that newCurrentPhase is in newPhases or
    /// that count is non-negative.
    /// </summary>
    public void AddTurn(string newId, int newCount, bool newLoop, System.Collections.Generic.List<string> newPhases, string newCurrentPhase) {
        var index = GameStateComponentsLookup.Turn;
        var component = (TelleFen.TurnComponent)CreateComponent(index, typeof(TelleFen.TurnComponent));
        component.id = newId;
        component.count = newCount;
        component.loop = newLoop;
        component.phases = newPhases;
        component.currentPhase = newCurrentPhase;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moving to the next phase means passing all five values again with a new current phase. The
    /// shared phases list can be passed back unchanged.
    /// </summary>
    public void ReplaceTurn(string newId, int newCount, bool newLoop, System.Collections.Generic.List<string> newPhases, string newCurrentPhase) {
        var index = GameStateComponentsLookup.Turn;
        var component = (TelleFen.TurnComponent)CreateComponent(index, typeof(TelleFen.TurnComponent));
        component.id = newId;
        component.count = newCount;
        component.loop = newLoop;
        component.phases = newPhases;
        component.currentPhase = newCurrentPhase;
        ReplaceComponent(index, component);
    }

    public void RemoveTurn() {
        RemoveComponent(GameStateComponentsLookup.Turn);
    }

    /// <summary>
    /// Refers by reference to a turn entity, using its own slot distinct from TurnActivate.
    /// </summary>
    public TelleFen.TurnDestroyComponent turnDestroy { get { return (TelleFen.TurnDestroyComponent)GetComponent(GameStateComponentsLookup.TurnDestroy); } }
    public bool hasTurnDestroy { get { return HasComponent(GameStateComponentsLookup.TurnDestroy); } }

    public void AddTurnDestroy(GameStateEntity newTurnEntity) {
        var index = GameStateComponentsLookup.TurnDestroy;
        var component = (TelleFen.TurnDestroyComponent)CreateComponent(index, typeof(TelleFen.TurnDestroyComponent));
        component.turnEntity = newTurnEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rebinds the slot to another turn entity without affecting the one previously referenced.
    /// </summary>
    public void ReplaceTurnDestroy(GameStateEntity newTurnEntity) {
        var index = GameStateComponentsLookup.TurnDestroy;
        var component = (TelleFen.TurnDestroyComponent)CreateComponent(index, typeof(TelleFen.TurnDestroyComponent));
        component.turnEntity = newTurnEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTurnDestroy() {
        RemoveComponent(GameStateComponentsLookup.TurnDestroy);
    }

    /// <summary>
    /// Pairs a turn id with an int count.
    /// </summary>
    public TelleFen.TurnFinishComponent turnFinish { get { return (TelleFen.TurnFinishComponent)GetComponent(GameStateComponentsLookup.TurnFinish); } }
    public bool hasTurnFinish { get { return HasComponent(GameStateComponentsLookup.TurnFinish); } }

    /// <summary>
    /// Throws when TurnFinish is already attached; use ReplaceTurnFinish to overwrite it.
    /// </summary>
    public void AddTurnFinish(string newTurnId, int newCount) {
        var index = GameStateComponentsLookup.TurnFinish;
        var component = (TelleFen.TurnFinishComponent)CreateComponent(index, typeof(TelleFen.TurnFinishComponent));
        component.turnId = newTurnId;
        component.count = newCount;
        AddComponent(index, component);
    }

    public void ReplaceTurnFinish(string newTurnId, int newCount) {
        var index = GameStateComponentsLookup.TurnFinish;
        var component = (TelleFen.TurnFinishComponent)CreateComponent(index, typeof(TelleFen.TurnFinishComponent));
        component.turnId = newTurnId;
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveTurnFinish() {
        RemoveComponent(GameStateComponentsLookup.TurnFinish);
    }

    /// <summary>
    /// Holds an ITurnService instance so that readers of this entity can reach the service through
    /// turnService.instance.
    /// </summary>
    public TelleFen.TurnServiceComponent turnService { get { return (TelleFen.TurnServiceComponent)GetComponent(GameStateComponentsLookup.TurnService); } }
    public bool hasTurnService { get { return HasComponent(GameStateComponentsLookup.TurnService); } }

    public void AddTurnService(TelleFen.ITurnService newInstance) {
        var index = GameStateComponentsLookup.TurnService;
        var component = (TelleFen.TurnServiceComponent)CreateComponent(index, typeof(TelleFen.TurnServiceComponent));
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping the service replaces the component, so code holding the earlier component keeps the
    /// earlier instance.
    /// </summary>
    public void ReplaceTurnService(TelleFen.ITurnService newInstance) {
        var index = GameStateComponentsLookup.TurnService;
        var component = (TelleFen.TurnServiceComponent)CreateComponent(index, typeof(TelleFen.TurnServiceComponent));
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveTurnService() {
        RemoveComponent(GameStateComponentsLookup.TurnService);
    }

    /// <summary>
    /// Holds a turn id and an int count, the same shape as TurnFinish but in a separate slot.
    /// </summary>
    public TelleFen.TurnStartComponent turnStart { get { return (TelleFen.TurnStartComponent)GetComponent(GameStateComponentsLookup.TurnStart); } }
    public bool hasTurnStart { get { return HasComponent(GameStateComponentsLookup.TurnStart); } }

    public void AddTurnStart(string newId, int newCount) {
        var index = GameStateComponentsLookup.TurnStart;
        var component = (TelleFen.TurnStartComponent)CreateComponent(index, typeof(TelleFen.TurnStartComponent));
        component.id = newId;
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace adds when absent and swaps when present.
    /// </summary>
    public void ReplaceTurnStart(string newId, int newCount) {
        var index = GameStateComponentsLookup.TurnStart;
        var component = (TelleFen.TurnStartComponent)CreateComponent(index, typeof(TelleFen.TurnStartComponent));
        component.id = newId;
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    public void RemoveTurnStart() {
        RemoveComponent(GameStateComponentsLookup.TurnStart);
    }

    /// <summary>
    /// Holds an int target count. No comparison with Moves or any other slot happens here.
    /// </summary>
    public TelleFen.WinConditionAmountComponent winConditionAmount { get { return (TelleFen.WinConditionAmountComponent)GetComponent(GameStateComponentsLookup.WinConditionAmount); } }
    public bool hasWinConditionAmount { get { return HasComponent(GameStateComponentsLookup.WinConditionAmount); } }

    public void AddWinConditionAmount(int newCount) {
        var index = GameStateComponentsLookup.WinConditionAmount;
        var component = (TelleFen.WinConditionAmountComponent)CreateComponent(index, typeof(TelleFen.WinConditionAmountComponent));
        component.count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call attaches a freshly filled component; the old one goes back to the pool.
    /// </summary>
    public void ReplaceWinConditionAmount(int newCount) {
        var index = GameStateComponentsLookup.WinConditionAmount;
        var component = (TelleFen.WinConditionAmountComponent)CreateComponent(index, typeof(TelleFen.WinConditionAmountComponent));
        component.count = newCount;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if no WinConditionAmount is attached, as every Remove in this type does for its own
    /// slot.
    /// </summary>
    public void RemoveWinConditionAmount() {
        RemoveComponent(GameStateComponentsLookup.WinConditionAmount);
    }
}
