/*
 * Holds game-wide singleton state in an Entitas context, where each unique component lives on its
 * own entity that is found through a group keyed by that component's matcher. Every component gets
 * the same set of members: an entity getter, a component getter, a has-check, and Set, Replace and
 * Remove methods. Set creates a new entity and throws if one already exists. Replace updates the
 * existing entity or falls back to Set. Remove destroys the entity. Restarting carries no data, so
 * it is a single boolean property whose setter creates or destroys its entity.
 */
using TelleFen;

public sealed class GameStateContext : Entitas.Context<GameStateEntity> {
    /// <summary>
    /// Passes 50 as the number of component indices this context allocates and 0 as the first
    /// creation index. ContextInfo ties those indices to the names and types from the lookup table,
    /// so both arrays must have one entry per index. Each entity gets a SafeAERC for reference
    /// counting, which reports an owner that retains twice or releases without having retained.
    /// </summary>
    public GameStateContext()
        : base(50, 0, new Entitas.ContextInfo(
                "GameState",
                GameStateComponentsLookup.componentNames,
                GameStateComponentsLookup.componentTypes
            ), entity => new Entitas.SafeAERC(entity)){
    }
    /// <summary>
    /// GetSingleEntity returns null when no entity matches and throws when more than one does. If
    /// the component is added to a second entity directly, this getter, and every has-check and Set
    /// built on it, will throw.
    /// </summary>
    public GameStateEntity butterflyMulticolorRandomEntity { get { return GetGroup(GameStateMatcher.ButterflyMulticolorRandom).GetSingleEntity(); } }
    /// <summary>
    /// Reads through the entity without a null check, so this throws whenever
    /// hasButterflyMulticolorRandom is false.
    /// </summary>
    public ButterflyMulticolorRandomComponent butterflyMulticolorRandom { get { return butterflyMulticolorRandomEntity.butterflyMulticolorRandom; } }
    /// <summary>
    /// True when exactly one matching entity exists. The component getter and Remove need this to
    /// be true before they are called.
    /// </summary>
    public bool hasButterflyMulticolorRandom { get { return butterflyMulticolorRandomEntity != null; } }
    /// <summary>
    /// Always makes a fresh entity, so the unique value never shares an entity created elsewhere.
    /// Example: calling SetButterflyMulticolorRandom(3) twice throws on the second call, because
    /// the first call left one matching entity.
    /// </summary>
    public GameStateEntity SetButterflyMulticolorRandom(int newRandom) {
        if (hasButterflyMulticolorRandom) {
            throw new Entitas.EntitasException("Could not set ButterflyMulticolorRandom!\n" + this + " already has an entity with " + typeof(ButterflyMulticolorRandomComponent).FullName + "!",
                "You should check if the context already has a butterflyMulticolorRandomEntity before setting it or use context.ReplaceButterflyMulticolorRandom().");
        }
        var entity = CreateEntity();
        entity.AddButterflyMulticolorRandom(newRandom);
        return entity;
    }
    /// <summary>
    /// Example: with no entity present, ReplaceButterflyMulticolorRandom(7) goes through Set and
    /// creates one. A later call with 9 updates that same entity instead of making a second one.
    /// </summary>
    public void ReplaceButterflyMulticolorRandom(int newRandom) {
        var entity = butterflyMulticolorRandomEntity;
        if (entity == null) {
            entity = SetButterflyMulticolorRandom(newRandom);
        } else {
            entity.ReplaceButterflyMulticolorRandom(newRandom);
        }
    }
    /// <summary>
    /// Destroys the whole entity rather than removing one component. That is enough because Set
    /// gave the component an entity of its own, but anything else added to that entity is lost too.
    /// </summary>
    public void RemoveButterflyMulticolorRandom() {
        butterflyMulticolorRandomEntity.Destroy();
    }
    /// <summary>
    /// Same single-entity lookup as above; null means no current phase has been set yet.
    /// </summary>
    public GameStateEntity currentPhaseEntity { get { return GetGroup(GameStateMatcher.CurrentPhase).GetSingleEntity(); } }
    public CurrentPhaseComponent currentPhase { get { return currentPhaseEntity.currentPhase; } }
    public bool hasCurrentPhase { get { return currentPhaseEntity != null; } }
    /// <summary>
    /// Takes a string id plus a reference to another GameStateEntity. Both are handed unchanged to
    /// the entity's Add method, so the current phase can point at a second entity in this same
    /// context.
    /// </summary>
    public GameStateEntity SetCurrentPhase(string newId, GameStateEntity newEntity) {
        if (hasCurrentPhase) {
            throw new Entitas.EntitasException("Could not set CurrentPhase!\n" + this + " already has an entity with " + typeof(CurrentPhaseComponent).FullName + "!",
                "You should check if the context already has a currentPhaseEntity before setting it or use context.ReplaceCurrentPhase().");
        }
        var entity = CreateEntity();
        entity.AddCurrentPhase(newId, newEntity);
        return entity;
    }
    /// <summary>
    /// The null check on the single entity is what picks between creating through Set and updating
    /// in place through the entity's own Replace method.
    /// </summary>
    public void ReplaceCurrentPhase(string newId, GameStateEntity newEntity) {
        var entity = currentPhaseEntity;
        if (entity == null) {
            entity = SetCurrentPhase(newId, newEntity);
        } else {
            entity.ReplaceCurrentPhase(newId, newEntity);
        }
    }
    /// <summary>
    /// Requires hasCurrentPhase to be true; otherwise the getter yields null and Destroy is called
    /// on it.
    /// </summary>
    public void RemoveCurrentPhase() {
        currentPhaseEntity.Destroy();
    }
    /// <summary>
    /// Returns null until SetFindMatchSource or ReplaceFindMatchSource has run once.
    /// </summary>
    public GameStateEntity findMatchSourceEntity { get { return GetGroup(GameStateMatcher.FindMatchSource).GetSingleEntity(); } }
    public FindMatchSourceComponent findMatchSource { get { return findMatchSourceEntity.findMatchSource; } }
    public bool hasFindMatchSource { get { return findMatchSourceEntity != null; } }
    /// <summary>
    /// Stores a GameEntity, which belongs to a different context type, inside this context's
    /// singleton entity.
    /// </summary>
    public GameStateEntity SetFindMatchSource(GameEntity newEntity) {
        if (hasFindMatchSource) {
            throw new Entitas.EntitasException("Could not set FindMatchSource!\n" + this + " already has an entity with " + typeof(FindMatchSourceComponent).FullName + "!",
                "You should check if the context already has a findMatchSourceEntity before setting it or use context.ReplaceFindMatchSource().");
        }
        var entity = CreateEntity();
        entity.AddFindMatchSource(newEntity);
        return entity;
    }
    /// <summary>
    /// Prefer this over Set when the source may already be recorded, since Set throws in that case.
    /// </summary>
    public void ReplaceFindMatchSource(GameEntity newEntity) {
        var entity = findMatchSourceEntity;
        if (entity == null) {
            entity = SetFindMatchSource(newEntity);
        } else {
            entity.ReplaceFindMatchSource(newEntity);
        }
    }
    /// <summary>
    /// Destroys the entity that holds the source reference, not the GameEntity it points to.
    /// </summary>
    public void RemoveFindMatchSource() {
        findMatchSourceEntity.Destroy();
    }
    /// <summary>
    /// Singleton entity holding one float delta for the fixed step.
    /// </summary>
    public GameStateEntity fixedTickEntity { get { return GetGroup(GameStateMatcher.FixedTick).GetSingleEntity(); } }
    public FixedTickComponent fixedTick { get { return fixedTickEntity.fixedTick; } }
    public bool hasFixedTick { get { return fixedTickEntity != null; } }
    public GameStateEntity SetFixedTick(float newFixedDeltaTime) {
        if (hasFixedTick) {
            throw new Entitas.EntitasException("Could not set FixedTick!\n" + this + " already has an entity with " + typeof(FixedTickComponent).FullName + "!",
                "You should check if the context already has a fixedTickEntity before setting it or use context.ReplaceFixedTick().");
        }
        var entity = CreateEntity();
        entity.AddFixedTick(newFixedDeltaTime);
        return entity;
    }
    /// <summary>
    /// Meant for repeated updates: the first call creates the entity and each later call rewrites
    /// its value, whereas Set would throw from the second call on.
    /// </summary>
    public void ReplaceFixedTick(float newFixedDeltaTime) {
        var entity = fixedTickEntity;
        if (entity == null) {
            entity = SetFixedTick(newFixedDeltaTime);
        } else {
            entity.ReplaceFixedTick(newFixedDeltaTime);
        }
    }
    public void RemoveFixedTick() {
        fixedTickEntity.Destroy();
    }
    public GameStateEntity gameConfigEntity { get { return GetGroup(GameStateMatcher.GameConfig).GetSingleEntity(); } }
    public GameConfigComponent gameConfig { get { return gameConfigEntity.gameConfig; } }
    public bool hasGameConfig { get { return gameConfigEntity != null; } }
    /// <summary>
    /// Stores the GameConfigData value exactly as given on a new entity; no validation happens
    /// here.
    /// </summary>
    public GameStateEntity SetGameConfig(GameConfigData newData) {
        if (hasGameConfig) {
            throw new Entitas.EntitasException("Could not set GameConfig!\n" + this + " already has an entity with " + typeof(GameConfigComponent).FullName + "!",
                "You should check if the context already has a gameConfigEntity before setting it or use context.ReplaceGameConfig().");
        }
        var entity = CreateEntity();
        entity.AddGameConfig(newData);
        return entity;
    }
    /// <summary>
    /// Example: with no config entity, ReplaceGameConfig(data) creates one; calling it again with
    /// other data keeps the entity and swaps the component.
    /// </summary>
    public void ReplaceGameConfig(GameConfigData newData) {
        var entity = gameConfigEntity;
        if (entity == null) {
            entity = SetGameConfig(newData);
        } else {
            entity.ReplaceGameConfig(newData);
        }
    }
    public void RemoveGameConfig() {
        gameConfigEntity.Destroy();
    }
    public GameStateEntity gameplayGameModeEntity { get { return GetGroup(GameStateMatcher.GameplayGameMode).GetSingleEntity(); } }
    public GameplayGameModeComponent gameplayGameMode { get { return gameplayGameModeEntity.gameplayGameMode; } }
    public bool hasGameplayGameMode { get { return gameplayGameModeEntity != null; } }
    /// <summary>
    /// Forwards six values, in this order, to the entity's Add method, so the argument order must
    /// match that method's parameters.
    /// </summary>
    public GameStateEntity SetGameplayGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newWinTurn, string newLoseTurn, string newChangeBoardTurn, string newCurrentTurnId) {
        if (hasGameplayGameMode) {
            throw new Entitas.EntitasException("Could not set GameplayGameMode!\n" + this + " already has an entity with " + typeof(GameplayGameModeComponent).FullName + "!",
                "You should check if the context already has a gameplayGameModeEntity before setting it or use context.ReplaceGameplayGameMode().");
        }
        var entity = CreateEntity();
        entity.AddGameplayGameMode(newId, newTurns, newWinTurn, newLoseTurn, newChangeBoardTurn, newCurrentTurnId);
        return entity;
    }
    /// <summary>
    /// The same six values go to either Set or the entity's Replace, so both paths store identical
    /// data.
    /// </summary>
    public void ReplaceGameplayGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newWinTurn, string newLoseTurn, string newChangeBoardTurn, string newCurrentTurnId) {
        var entity = gameplayGameModeEntity;
        if (entity == null) {
            entity = SetGameplayGameMode(newId, newTurns, newWinTurn, newLoseTurn, newChangeBoardTurn, newCurrentTurnId);
        } else {
            entity.ReplaceGameplayGameMode(newId, newTurns, newWinTurn, newLoseTurn, newChangeBoardTurn, newCurrentTurnId);
        }
    }
    public void RemoveGameplayGameMode() {
        gameplayGameModeEntity.Destroy();
    }
    public GameStateEntity gameResultEntity { get { return GetGroup(GameStateMatcher.GameResult).GetSingleEntity(); } }
    public GameResultComponent gameResult { get { return gameResultEntity.gameResult; } }
    public bool hasGameResult { get { return gameResultEntity != null; } }
    /// <summary>
    /// Only one result entity can exist. Calling Set after a result is recorded throws, so use
    /// ReplaceGameResult to change it.
    /// </summary>
    public GameStateEntity SetGameResult(bool newWon) {
        if (hasGameResult) {
            throw new Entitas.EntitasException("Could not set GameResult!\n" + this + " already has an entity with " + typeof(GameResultComponent).FullName + "!",
                "You should check if the context already has a gameResultEntity before setting it or use context.ReplaceGameResult().");
        }
        var entity = CreateEntity();
        entity.AddGameResult(newWon);
        return entity;
    }
    /// <summary>
    /// Example: ReplaceGameResult(false) followed by ReplaceGameResult(true) leaves a single entity
    /// whose stored value is true.
    /// </summary>
    public void ReplaceGameResult(bool newWon) {
        var entity = gameResultEntity;
        if (entity == null) {
            entity = SetGameResult(newWon);
        } else {
            entity.ReplaceGameResult(newWon);
        }
    }
    public void RemoveGameResult() {
        gameResultEntity.Destroy();
    }
    public GameStateEntity inputStateEntity { get { return GetGroup(GameStateMatcher.InputState).GetSingleEntity(); } }
    public InputStateComponent inputState { get { return inputStateEntity.inputState; } }
    public bool hasInputState { get { return inputStateEntity != null; } }
    /// <summary>
    /// Input state is a single flag stored as a component value rather than as a flag component.
    /// Turning it off keeps the entity and only stores false.
    /// </summary>
    public GameStateEntity SetInputState(bool newEnabled) {
        if (hasInputState) {
            throw new Entitas.EntitasException("Could not set InputState!\n" + this + " already has an entity with " + typeof(InputStateComponent).FullName + "!",
                "You should check if the context already has a inputStateEntity before setting it or use context.ReplaceInputState().");
        }
        var entity = CreateEntity();
        entity.AddInputState(newEnabled);
        return entity;
    }
    /// <summary>
    /// Updates the stored boolean without destroying the entity, unlike isRestarting, where false
    /// removes the entity.
    /// </summary>
    public void ReplaceInputState(bool newEnabled) {
        var entity = inputStateEntity;
        if (entity == null) {
            entity = SetInputState(newEnabled);
        } else {
            entity.ReplaceInputState(newEnabled);
        }
    }
    public void RemoveInputState() {
        inputStateEntity.Destroy();
    }
    /// <summary>
    /// Max moves and moves are separate singletons, each on its own entity, so one can be set or
    /// removed without touching the other.
    /// </summary>
    public GameStateEntity maxMovesEntity { get { return GetGroup(GameStateMatcher.MaxMoves).GetSingleEntity(); } }
    public MaxMovesComponent maxMoves { get { return maxMovesEntity.maxMoves; } }
    public bool hasMaxMoves { get { return maxMovesEntity != null; } }
    /// <summary>
    /// Stores the count as given; no range check happens here.
    /// </summary>
    public GameStateEntity SetMaxMoves(int newCount) {
        if (hasMaxMoves) {
            throw new Entitas.EntitasException("Could not set MaxMoves!\n" + this + " already has an entity with " + typeof(MaxMovesComponent).FullName + "!",
                "You should check if the context already has a maxMovesEntity before setting it or use context.ReplaceMaxMoves().");
        }
        var entity = CreateEntity();
        entity.AddMaxMoves(newCount);
        return entity;
    }
    /// <summary>
    /// Example: with no entity, ReplaceMaxMoves(20) creates one; ReplaceMaxMoves(25) then
    /// overwrites the count on that same entity.
    /// </summary>
    public void ReplaceMaxMoves(int newCount) {
        var entity = maxMovesEntity;
        if (entity == null) {
            entity = SetMaxMoves(newCount);
        } else {
            entity.ReplaceMaxMoves(newCount);
        }
    }
    public void RemoveMaxMoves() {
        maxMovesEntity.Destroy();
    }
    public GameStateEntity metagameGameModeEntity { get { return GetGroup(GameStateMatcher.MetagameGameMode).GetSingleEntity(); } }
    public MetagameGameModeComponent metagameGameMode { get { return metagameGameModeEntity.metagameGameMode; } }
    public bool hasMetagameGameMode { get { return metagameGameModeEntity != null; } }
    /// <summary>
    /// Forwards the id, turn list, init turn and current turn id in this order to the entity's Add
    /// method.
    /// </summary>
    public GameStateEntity SetMetagameGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newInitTurn, string newCurrentTurnId) {
        if (hasMetagameGameMode) {
            throw new Entitas.EntitasException("Could not set MetagameGameMode!\n" + this + " already has an entity with " + typeof(MetagameGameModeComponent).FullName + "!",
                "You should check if the context already has a metagameGameModeEntity before setting it or use context.ReplaceMetagameGameMode().");
        }
        var entity = CreateEntity();
        entity.AddMetagameGameMode(newId, newTurns, newInitTurn, newCurrentTurnId);
        return entity;
    }
    /// <summary>
    /// The null check on the single entity decides between creating through Set and updating in
    /// place.
    /// </summary>
    public void ReplaceMetagameGameMode(string newId, System.Collections.Generic.List<string> newTurns, string newInitTurn, string newCurrentTurnId) {
        var entity = metagameGameModeEntity;
        if (entity == null) {
            entity = SetMetagameGameMode(newId, newTurns, newInitTurn, newCurrentTurnId);
        } else {
            entity.ReplaceMetagameGameMode(newId, newTurns, newInitTurn, newCurrentTurnId);
        }
    }
    public void RemoveMetagameGameMode() {
        metagameGameModeEntity.Destroy();
    }
    public GameStateEntity movesEntity { get { return GetGroup(GameStateMatcher.Moves).GetSingleEntity(); } }
    public MovesComponent moves { get { return movesEntity.moves; } }
    public bool hasMoves { get { return movesEntity != null; } }
    /// <summary>
    /// Follows the same single-entity rule as MaxMoves. A second Set throws, so repeated updates go
    /// through ReplaceMoves.
    /// </summary>
    public GameStateEntity SetMoves(int newCount) {
        if (hasMoves) {
            throw new Entitas.EntitasException("Could not set Moves!\n" + this + " already has an entity with " + typeof(MovesComponent).FullName + "!",
                "You should check if the context already has a movesEntity before setting it or use context.ReplaceMoves().");
        }
        var entity = CreateEntity();
        entity.AddMoves(newCount);
        return entity;
    }
    /// <summary>
    /// Example: ReplaceMoves(0) on an empty context creates the entity; ReplaceMoves(1) then
    /// updates it instead of creating another.
    /// </summary>
    public void ReplaceMoves(int newCount) {
        var entity = movesEntity;
        if (entity == null) {
            entity = SetMoves(newCount);
        } else {
            entity.ReplaceMoves(newCount);
        }
    }
    public void RemoveMoves() {
        movesEntity.Destroy();
    }
    public GameStateEntity nextLevelEntity { get { return GetGroup(GameStateMatcher.NextLevel).GetSingleEntity(); } }
    public NextLevelComponent nextLevel { get { return nextLevelEntity.nextLevel; } }
    public bool hasNextLevel { get { return nextLevelEntity != null; } }
    /// <summary>
    /// Carries three independent booleans. A caller that wants to change just one must pass the
    /// other two back unchanged through Replace.
    /// </summary>
    public GameStateEntity SetNextLevel(bool newChangeStage, bool newChangeObstacles, bool newChangeCollector) {
        if (hasNextLevel) {
            throw new Entitas.EntitasException("Could not set NextLevel!\n" + this + " already has an entity with " + typeof(NextLevelComponent).FullName + "!",
                "You should check if the context already has a nextLevelEntity before setting it or use context.ReplaceNextLevel().");
        }
        var entity = CreateEntity();
        entity.AddNextLevel(newChangeStage, newChangeObstacles, newChangeCollector);
        return entity;
    }
    public void ReplaceNextLevel(bool newChangeStage, bool newChangeObstacles, bool newChangeCollector) {
        var entity = nextLevelEntity;
        if (entity == null) {
            entity = SetNextLevel(newChangeStage, newChangeObstacles, newChangeCollector);
        } else {
            entity.ReplaceNextLevel(newChangeStage, newChangeObstacles, newChangeCollector);
        }
    }
    /// <summary>
    /// Requires hasNextLevel to be true; with no entity, Destroy is called on null.
    /// </summary>
    public void RemoveNextLevel() {
        nextLevelEntity.Destroy();
    }
    public GameStateEntity phaseServiceEntity { get { return GetGroup(GameStateMatcher.PhaseService).GetSingleEntity(); } }
    public PhaseServiceComponent phaseService { get { return phaseServiceEntity.phaseService; } }
    public bool hasPhaseService { get { return phaseServiceEntity != null; } }
    /// <summary>
    /// Stores an IPhaseService instance on its own entity, so it can be reached through the context
    /// without passing it around.
    /// </summary>
    public GameStateEntity SetPhaseService(IPhaseService newInstance) {
        if (hasPhaseService) {
            throw new Entitas.EntitasException("Could not set PhaseService!\n" + this + " already has an entity with " + typeof(PhaseServiceComponent).FullName + "!",
                "You should check if the context already has a phaseServiceEntity before setting it or use context.ReplacePhaseService().");
        }
        var entity = CreateEntity();
        entity.AddPhaseService(newInstance);
        return entity;
    }
    /// <summary>
    /// Swaps in a new instance on the existing entity, or creates the entity when none exists yet.
    /// </summary>
    public void ReplacePhaseService(IPhaseService newInstance) {
        var entity = phaseServiceEntity;
        if (entity == null) {
            entity = SetPhaseService(newInstance);
        } else {
            entity.ReplacePhaseService(newInstance);
        }
    }
    public void RemovePhaseService() {
        phaseServiceEntity.Destroy();
    }
    /// <summary>
    /// Entity getter for a flag component; null means the flag is off.
    /// </summary>
    public GameStateEntity restartingEntity { get { return GetGroup(GameStateMatcher.Restarting).GetSingleEntity(); } }
    /// <summary>
    /// Flag-style unique component: being set is the same as an entity with the flag existing, so
    /// there are no Set, Replace or Remove methods.
    /// </summary>
    public bool isRestarting {
        get { return restartingEntity != null; }
        set {
            var entity = restartingEntity;
            // Acts only when the requested value differs from the current state. Example: with no
            // entity, setting true creates one; setting true again changes nothing; setting false
            // destroys it; setting false again changes nothing.
            if (value != (entity != null)) {
                if (value) {
                    // Creates a bare entity whose only component is the flag, so the Restarting
                    // group above finds it on the next read.
                    CreateEntity().isRestarting = true;
                } else {
                    // Destroys the entire entity, which clears the flag by removing the only
                    // entity that matches the group.
                    entity.Destroy();
                }
            }
        }
    }
    public GameStateEntity statsEntity { get { return GetGroup(GameStateMatcher.Stats).GetSingleEntity(); } }
    public StatsComponent stats { get { return statsEntity.stats; } }
    public bool hasStats { get { return statsEntity != null; } }
    /// <summary>
    /// Forwards thirteen values, in this order, to the entity's Add method; reordering the
    /// arguments here or at the call site would store values in the wrong fields.
    /// </summary>
    public GameStateEntity SetStats(float newTotalBubblesCauldron, float newTotalBubblesExploded, float newTotalBubblesSimple, int newUsedMoves, float newTotalBubblesFallen, string newStartAimingTime, string newEndAimigTime, string newShootType, int newBallsChanged, System.Collections.Generic.List<TileDestroyedData> newTilesDestoyed, System.Collections.Generic.List<LayerDestroyedData> newLayersDestoyed, bool newPowerUpUsed, int newDestroyedByPowerUp) {
        if (hasStats) {
            throw new Entitas.EntitasException("Could not set Stats!\n" + this + " already has an entity with " + typeof(StatsComponent).FullName + "!",
                "You should check if the context already has a statsEntity before setting it or use context.ReplaceStats().");
        }
        var entity = CreateEntity();
        entity.AddStats(newTotalBubblesCauldron, newTotalBubblesExploded, newTotalBubblesSimple, newUsedMoves, newTotalBubblesFallen, newStartAimingTime, newEndAimigTime, newShootType, newBallsChanged, newTilesDestoyed, newLayersDestoyed, newPowerUpUsed, newDestroyedByPowerUp);
        return entity;
    }
    /// <summary>
    /// Passes the same thirteen values to Set when no entity exists, or to the entity's Replace
    /// when one does.
    /// </summary>
    public void ReplaceStats(float newTotalBubblesCauldron, float newTotalBubblesExploded, float newTotalBubblesSimple, int newUsedMoves, float newTotalBubblesFallen, string newStartAimingTime, string newEndAimigTime, string newShootType, int newBallsChanged, System.Collections.Generic.List<TileDestroyedData> newTilesDestoyed, System.Collections.Generic.List<LayerDestroyedData> newLayersDestoyed, bool newPowerUpUsed, int newDestroyedByPowerUp) {
        var entity = statsEntity;
        if (entity == null) {
            entity = SetStats(newTotalBubblesCauldron, newTotalBubblesExploded, newTotalBubblesSimple, newUsedMoves, newTotalBubblesFallen, newStartAimingTime, newEndAimigTime, newShootType, newBallsChanged, newTilesDestoyed, newLayersDestoyed, newPowerUpUsed, newDestroyedByPowerUp);
        } else {
            entity.ReplaceStats(newTotalBubblesCauldron, newTotalBubblesExploded, newTotalBubblesSimple, newUsedMoves, newTotalBubblesFallen, newStartAimingTime, newEndAimigTime, newShootType, newBallsChanged, newTilesDestoyed, newLayersDestoyed, newPowerUpUsed, newDestroyedByPowerUp);
        }
    }
    public void RemoveStats() {
        statsEntity.Destroy();
    }
    /// <summary>
    /// Returns null until the first tick has been recorded through Set or Replace.
    /// </summary>
    public GameStateEntity tickEntity { get { return GetGroup(GameStateMatcher.Tick).GetSingleEntity(); } }
    public TickComponent tick { get { return tickEntity.tick; } }
    public bool hasTick { get { return tickEntity != null; } }
    /// <summary>
    /// Holds a long count together with a float delta on one entity. Set throws once that entity
    /// exists.
    /// </summary>
    public GameStateEntity SetTick(long newCount, float newDeltaTime) {
        if (hasTick) {
            throw new Entitas.EntitasException("Could not set Tick!\n" + this + " already has an entity with " + typeof(TickComponent).FullName + "!",
                "You should check if the context already has a tickEntity before setting it or use context.ReplaceTick().");
        }
        var entity = CreateEntity();
        entity.AddTick(newCount, newDeltaTime);
        return entity;
    }
    /// <summary>
    /// Example: ReplaceTick(1, 0.016f) on an empty context creates the tick entity; ReplaceTick(2,
    /// 0.016f) then updates the same entity.
    /// </summary>
    public void ReplaceTick(long newCount, float newDeltaTime) {
        var entity = tickEntity;
        if (entity == null) {
            entity = SetTick(newCount, newDeltaTime);
        } else {
            entity.ReplaceTick(newCount, newDeltaTime);
        }
    }
    public void RemoveTick() {
        tickEntity.Destroy();
    }
    public GameStateEntity turnEntity { get { return GetGroup(GameStateMatcher.Turn).GetSingleEntity(); } }
    public TurnComponent turn { get { return turnEntity.turn; } }
    public bool hasTurn { get { return turnEntity != null; } }
    /// <summary>
    /// Forwards the id, count, loop flag, phase list and current phase to the entity's Add method
    /// in this order.
    /// </summary>
    public GameStateEntity SetTurn(string newId, int newCount, bool newLoop, System.Collections.Generic.List<string> newPhases, string newCurrentPhase) {
        if (hasTurn) {
            throw new Entitas.EntitasException("Could not set Turn!\n" + this + " already has an entity with " + typeof(TurnComponent).FullName + "!",
                "You should check if the context already has a turnEntity before setting it or use context.ReplaceTurn().");
        }
        var entity = CreateEntity();
        entity.AddTurn(newId, newCount, newLoop, newPhases, newCurrentPhase);
        return entity;
    }
    /// <summary>
    /// Replacing keeps one turn entity alive across updates; Set would throw once a turn exists.
    /// </summary>
    public void ReplaceTurn(string newId, int newCount, bool newLoop, System.Collections.Generic.List<string> newPhases, string newCurrentPhase) {
        var entity = turnEntity;
        if (entity == null) {
            entity = SetTurn(newId, newCount, newLoop, newPhases, newCurrentPhase);
        } else {
            entity.ReplaceTurn(newId, newCount, newLoop, newPhases, newCurrentPhase);
        }
    }
    public void RemoveTurn() {
        turnEntity.Destroy();
    }
    public GameStateEntity turnServiceEntity { get { return GetGroup(GameStateMatcher.TurnService).GetSingleEntity(); } }
    public TurnServiceComponent turnService { get { return turnServiceEntity.turnService; } }
    public bool hasTurnService { get { return turnServiceEntity != null; } }
    /// <summary>
    /// Stores an ITurnService instance on a singleton entity, the same way PhaseService stores its
    /// instance.
    /// </summary>
    public GameStateEntity SetTurnService(ITurnService newInstance) {
        if (hasTurnService) {
            throw new Entitas.EntitasException("Could not set TurnService!\n" + this + " already has an entity with " + typeof(TurnServiceComponent).FullName + "!",
                "You should check if the context already has a turnServiceEntity before setting it or use context.ReplaceTurnService().");
        }
        var entity = CreateEntity();
        entity.AddTurnService(newInstance);
        return entity;
    }
    /// <summary>
    /// First call creates the entity; each later call replaces the stored instance on that entity.
    /// </summary>
    public void ReplaceTurnService(ITurnService newInstance) {
        var entity = turnServiceEntity;
        if (entity == null) {
            entity = SetTurnService(newInstance);
        } else {
            entity.ReplaceTurnService(newInstance);
        }
    }
    public void RemoveTurnService() {
        turnServiceEntity.Destroy();
    }
    public GameStateEntity winConditionAmountEntity { get { return GetGroup(GameStateMatcher.WinConditionAmount).GetSingleEntity(); } }
    public WinConditionAmountComponent winConditionAmount { get { return winConditionAmountEntity.winConditionAmount; } }
    public bool hasWinConditionAmount { get { return winConditionAmountEntity != null; } }
    /// <summary>
    /// Stores the target count as given; no range check happens here.
    /// </summary>
    public GameStateEntity SetWinConditionAmount(int newCount) {
        if (hasWinConditionAmount) {
            throw new Entitas.EntitasException("Could not set WinConditionAmount!\n" + this + " already has an entity with " + typeof(WinConditionAmountComponent).FullName + "!",
                "You should check if the context already has a winConditionAmountEntity before setting it or use context.ReplaceWinConditionAmount().");
        }
        var entity = CreateEntity();
        entity.AddWinConditionAmount(newCount);
        return entity;
    }
    /// <summary>
    /// Example: ReplaceWinConditionAmount(10) on an empty context creates the entity;
    /// ReplaceWinConditionAmount(15) then overwrites its count.
    /// </summary>
    public void ReplaceWinConditionAmount(int newCount) {
        var entity = winConditionAmountEntity;
        if (entity == null) {
            entity = SetWinConditionAmount(newCount);
        } else {
            entity.ReplaceWinConditionAmount(newCount);
        }
    }
    /// <summary>
    /// Requires hasWinConditionAmount to be true; destroying the entity also drops anything else
    /// attached to it.
    /// </summary>
    public void RemoveWinConditionAmount() {
        winConditionAmountEntity.Destroy();
    }
}
