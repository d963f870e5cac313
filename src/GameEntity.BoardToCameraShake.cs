public sealed partial class GameEntity : Entitas.Entity {

    /// <summary>
    /// Attaches the board component by taking a component from this index's pool (or a new one) and
    /// setting the controller, board id and config before calling AddComponent. Setting the values
    /// first means any group or observer reacting to the add sees complete data. Entitas throws if
    /// the entity already has a board component, so use ReplaceBoard when that may be the case.
    /// </summary>
    public void AddBoard(TelleFen.IBoardController newInstance, string newBoardId, TelleFen.BoardConfigData newConfig) {
        var index = GameComponentsLookup.Board;
        var component = CreateComponent<TelleFen.BoardComponent>(index);
        component.instance = newInstance;
        component.boardId = newBoardId;
        component.config = newConfig;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not a board component is present: ReplaceComponent adds it when missing and
    /// otherwise swaps in this freshly created instance. Because the new instance is a different
    /// object from the attached one, a replace notification is raised even when all three values
    /// equal the old ones.
    /// </summary>
    public void ReplaceBoard(TelleFen.IBoardController newInstance, string newBoardId, TelleFen.BoardConfigData newConfig) {
        var index = GameComponentsLookup.Board;
        var component = CreateComponent<TelleFen.BoardComponent>(index);
        component.instance = newInstance;
        component.boardId = newBoardId;
        component.config = newConfig;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas throws when the board component is absent, so check first when unsure. The detached
    /// component returns to the pool, and a later CreateComponent for this index can hand it out
    /// again.
    /// </summary>
    public void RemoveBoard() {
        RemoveComponent(GameComponentsLookup.Board);
    }

    /// <summary>
    /// The getter casts whatever GetComponent returns at the BoardDestroy index. Entitas throws on
    /// an entity without that component, so guard reads with hasBoardDestroy.
    /// </summary>
    public TelleFen.BoardDestroyComponent boardDestroy { get { return (TelleFen.BoardDestroyComponent)GetComponent(GameComponentsLookup.BoardDestroy); } }
    public bool hasBoardDestroy { get { return HasComponent(GameComponentsLookup.BoardDestroy); } }

    /// <summary>
    /// Only a reference to the other board entity is kept, not a copy of its components, so later
    /// changes to that entity are visible through boardEntity. Null is stored as given.
    /// </summary>
    public void AddBoardDestroy(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardDestroy;
        var component = CreateComponent<TelleFen.BoardDestroyComponent>(index);
        component.boardEntity = newBoardEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same data as AddBoardDestroy, but it also succeeds when the component is already present;
    /// the previous instance is swapped out rather than causing an exception.
    /// </summary>
    public void ReplaceBoardDestroy(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardDestroy;
        var component = CreateComponent<TelleFen.BoardDestroyComponent>(index);
        component.boardEntity = newBoardEntity;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas if BoardDestroy is not attached.
    /// </summary>
    public void RemoveBoardDestroy() {
        RemoveComponent(GameComponentsLookup.BoardDestroy);
    }

    /// <summary>
    /// Treats the BoardElement component as a plain on/off marker: the getter only tests for
    /// presence, and the setter adds or removes the component.
    /// </summary>
    public bool isBoardElement {
        get { return HasComponent(GameComponentsLookup.BoardElement); }
        set {
            // The guard turns repeated assignments into no-ops. For example, setting true on an
            // entity already marked skips AddComponent, which would otherwise throw for a
            // duplicate; setting false on an unmarked entity skips RemoveComponent, which would
            // throw for a missing component.
            if (value != isBoardElement) {
                var index = GameComponentsLookup.BoardElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Reuses a pooled instance when one is waiting; with an empty pool it attaches
                    // the boardElementComponent instance instead of allocating. That is workable
                    // because the marker carries no per-entity values that are set here.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boardElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public BoardElementListenerComponent boardElementListener { get { return (BoardElementListenerComponent)GetComponent(GameComponentsLookup.BoardElementListener); } }
    public bool hasBoardElementListener { get { return HasComponent(GameComponentsLookup.BoardElementListener); } }

    /// <summary>
    /// The caller's list is stored by reference, not copied. Mutating that list later changes what
    /// the component holds without any Entitas notification; the single-listener overloads below
    /// avoid this by calling Replace after each change.
    /// </summary>
    public void AddBoardElementListener(System.Collections.Generic.List<IBoardElementListener> newValue) {
        var index = GameComponentsLookup.BoardElementListener;
        var component = CreateComponent<BoardElementListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates a new component that points at newValue and swaps it in, adding it when absent.
    /// Observers see a replace event even if newValue is the same list object already held.
    /// </summary>
    public void ReplaceBoardElementListener(System.Collections.Generic.List<IBoardElementListener> newValue) {
        var index = GameComponentsLookup.BoardElementListener;
        var component = CreateComponent<BoardElementListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole listener list at once, whatever it contains; throws if no
    /// BoardElementListener component is attached.
    /// </summary>
    public void RemoveBoardElementListener() {
        RemoveComponent(GameComponentsLookup.BoardElementListener);
    }

    /// <summary>
    /// Registers one listener. Trace: with no component, a new empty list gets the listener and
    /// Replace adds the component holding [a]. A second call with b appends to that same list,
    /// giving [a, b], and Replace re-attaches it so the replace event fires.
    /// </summary>
    public void AddBoardElementListener(IBoardElementListener value) {
        // Reuses the existing list object rather than building a new one, so all registrations
        // stay in a single list.
        var listeners = hasBoardElementListener
            ? boardElementListener.value
            : new System.Collections.Generic.List<IBoardElementListener>();
        // List.Add does not check for duplicates; registering the same listener twice stores it
        // twice, and it stays registered until removed twice.
        listeners.Add(value);
        // ReplaceBoardElementListener is used instead of AddBoardElementListener(list) because the
        // component may already exist, and Add would throw in that case.
        ReplaceBoardElementListener(listeners);
    }

    /// <summary>
    /// Unregisters one listener. Trace: with [a] and the default flag, removing a leaves a count of
    /// 0, so the component is removed entirely. With removeComponentWhenEmpty false, the empty list
    /// stays attached through Replace.
    /// </summary>
    public void RemoveBoardElementListener(IBoardElementListener value, bool removeComponentWhenEmpty = true) {
        // Reading boardElementListener throws when no listener component is attached, so this
        // overload must only be called after at least one registration.
        var listeners = boardElementListener.value;
        // List.Remove drops only the first matching entry and does nothing if the listener is
        // absent. A listener added twice therefore needs two removals, and removing an unknown
        // listener still leads to a Replace call, or to removal if the list was already empty.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBoardElementListener();
        } else {
            ReplaceBoardElementListener(listeners);
        }
    }

    /// <summary>
    /// Typed access to the list of removal listeners; GetComponent throws if the component is
    /// missing, so test hasBoardElementRemovedListener first.
    /// </summary>
    public BoardElementRemovedListenerComponent boardElementRemovedListener { get { return (BoardElementRemovedListenerComponent)GetComponent(GameComponentsLookup.BoardElementRemovedListener); } }
    public bool hasBoardElementRemovedListener { get { return HasComponent(GameComponentsLookup.BoardElementRemovedListener); } }

    /// <summary>
    /// Stores the given list by reference and throws if a removal-listener component is already
    /// attached; ReplaceBoardElementRemovedListener covers both cases.
    /// </summary>
    public void AddBoardElementRemovedListener(System.Collections.Generic.List<IBoardElementRemovedListener> newValue) {
        var index = GameComponentsLookup.BoardElementRemovedListener;
        var component = CreateComponent<BoardElementRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or swaps the removal-listener component. The replacement instance always differs from
    /// the attached one, so a replace event is raised even when the list object is unchanged.
    /// </summary>
    public void ReplaceBoardElementRemovedListener(System.Collections.Generic.List<IBoardElementRemovedListener> newValue) {
        var index = GameComponentsLookup.BoardElementRemovedListener;
        var component = CreateComponent<BoardElementRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardElementRemovedListener() {
        RemoveComponent(GameComponentsLookup.BoardElementRemovedListener);
    }

    /// <summary>
    /// Mirrors the BoardElement listener helper: it appends to the existing list, or to a new one
    /// when none is attached, then re-attaches the list through Replace. Duplicates are kept, so
    /// the same listener added twice is stored twice.
    /// </summary>
    public void AddBoardElementRemovedListener(IBoardElementRemovedListener value) {
        var listeners = hasBoardElementRemovedListener
            ? boardElementRemovedListener.value
            : new System.Collections.Generic.List<IBoardElementRemovedListener>();
        listeners.Add(value);
        ReplaceBoardElementRemovedListener(listeners);
    }

    /// <summary>
    /// Same rules as the BoardElement removal helper. It throws when nothing is registered, removes
    /// one matching entry, and drops the component once the list reaches zero unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveBoardElementRemovedListener(IBoardElementRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = boardElementRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBoardElementRemovedListener();
        } else {
            ReplaceBoardElementRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Fill request data; reading it without the component throws, so check hasBoardFill.
    /// </summary>
    public TelleFen.BoardFillComponent boardFill { get { return (TelleFen.BoardFillComponent)GetComponent(GameComponentsLookup.BoardFill); } }
    public bool hasBoardFill { get { return HasComponent(GameComponentsLookup.BoardFill); } }

    /// <summary>
    /// Records which board entity to fill and the isNextBoard flag. Both are set before
    /// AddComponent so handlers see them together; a duplicate add throws.
    /// </summary>
    public void AddBoardFill(GameEntity newBoardEntity, bool newIsNextBoard) {
        var index = GameComponentsLookup.BoardFill;
        var component = CreateComponent<TelleFen.BoardFillComponent>(index);
        component.boardEntity = newBoardEntity;
        component.isNextBoard = newIsNextBoard;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or overwrites the fill request, letting a caller change boardEntity or isNextBoard
    /// without removing the component first.
    /// </summary>
    public void ReplaceBoardFill(GameEntity newBoardEntity, bool newIsNextBoard) {
        var index = GameComponentsLookup.BoardFill;
        var component = CreateComponent<TelleFen.BoardFillComponent>(index);
        component.boardEntity = newBoardEntity;
        component.isNextBoard = newIsNextBoard;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardFill() {
        RemoveComponent(GameComponentsLookup.BoardFill);
    }

    /// <summary>
    /// Fill-finish data exposed as a typed getter; this throws in Entitas when the component is
    /// missing.
    /// </summary>
    public TelleFen.BoardFillFinishComponent boardFillFinish { get { return (TelleFen.BoardFillFinishComponent)GetComponent(GameComponentsLookup.BoardFillFinish); } }
    public bool hasBoardFillFinish { get { return HasComponent(GameComponentsLookup.BoardFillFinish); } }

    /// <summary>
    /// Attaches the fill-finish component pointing at a board entity by reference; throws if one is
    /// already present.
    /// </summary>
    public void AddBoardFillFinish(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardFillFinish;
        var component = CreateComponent<TelleFen.BoardFillFinishComponent>(index);
        component.boardEntity = newBoardEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Re-attaching with the same board entity still yields a replace event, because a new
    /// component instance is created each time.
    /// </summary>
    public void ReplaceBoardFillFinish(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardFillFinish;
        var component = CreateComponent<TelleFen.BoardFillFinishComponent>(index);
        component.boardEntity = newBoardEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardFillFinish() {
        RemoveComponent(GameComponentsLookup.BoardFillFinish);
    }

    /// <summary>
    /// Typed board id; GetComponent throws without the component, so test hasBoardId.
    /// </summary>
    public TelleFen.BoardIdComponent boardId { get { return (TelleFen.BoardIdComponent)GetComponent(GameComponentsLookup.BoardId); } }
    public bool hasBoardId { get { return HasComponent(GameComponentsLookup.BoardId); } }

    /// <summary>
    /// No check is made on newValue; a null or empty id is stored as given.
    /// </summary>
    public void AddBoardId(string newValue) {
        var index = GameComponentsLookup.BoardId;
        var component = CreateComponent<TelleFen.BoardIdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Lets a board id be changed in place. Entitas adds the component when missing instead of
    /// throwing.
    /// </summary>
    public void ReplaceBoardId(string newValue) {
        var index = GameComponentsLookup.BoardId;
        var component = CreateComponent<TelleFen.BoardIdComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardId() {
        RemoveComponent(GameComponentsLookup.BoardId);
    }

    public TelleFen.BoardInitializeComponent boardInitialize { get { return (TelleFen.BoardInitializeComponent)GetComponent(GameComponentsLookup.BoardInitialize); } }
    public bool hasBoardInitialize { get { return HasComponent(GameComponentsLookup.BoardInitialize); } }

    /// <summary>
    /// Stores the id of the board to initialise. As with every Add method here, calling it twice
    /// without a removal in between throws.
    /// </summary>
    public void AddBoardInitialize(string newBoardId) {
        var index = GameComponentsLookup.BoardInitialize;
        var component = CreateComponent<TelleFen.BoardInitializeComponent>(index);
        component.boardId = newBoardId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites or adds the initialise request with a new board id.
    /// </summary>
    public void ReplaceBoardInitialize(string newBoardId) {
        var index = GameComponentsLookup.BoardInitialize;
        var component = CreateComponent<TelleFen.BoardInitializeComponent>(index);
        component.boardId = newBoardId;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardInitialize() {
        RemoveComponent(GameComponentsLookup.BoardInitialize);
    }

    public TelleFen.BoardMoveComponent boardMove { get { return (TelleFen.BoardMoveComponent)GetComponent(GameComponentsLookup.BoardMove); } }
    public bool hasBoardMove { get { return HasComponent(GameComponentsLookup.BoardMove); } }

    /// <summary>
    /// Records the board entity to move and whether the move is flagged as traveling. Both fields
    /// are written before AddComponent so reacting systems read a consistent pair.
    /// </summary>
    public void AddBoardMove(GameEntity newBoardEntity, bool newIsTraveling) {
        var index = GameComponentsLookup.BoardMove;
        var component = CreateComponent<TelleFen.BoardMoveComponent>(index);
        component.boardEntity = newBoardEntity;
        component.isTraveling = newIsTraveling;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the target board or the isTraveling flag on an existing move, or adds the move
    /// component if absent.
    /// </summary>
    public void ReplaceBoardMove(GameEntity newBoardEntity, bool newIsTraveling) {
        var index = GameComponentsLookup.BoardMove;
        var component = CreateComponent<TelleFen.BoardMoveComponent>(index);
        component.boardEntity = newBoardEntity;
        component.isTraveling = newIsTraveling;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardMove() {
        RemoveComponent(GameComponentsLookup.BoardMove);
    }

    public TelleFen.BoardMoveFinishComponent boardMoveFinish { get { return (TelleFen.BoardMoveFinishComponent)GetComponent(GameComponentsLookup.BoardMoveFinish); } }
    public bool hasBoardMoveFinish { get { return HasComponent(GameComponentsLookup.BoardMoveFinish); } }

    /// <summary>
    /// Attaches the move-finish component referring to the board entity; throws if already present.
    /// </summary>
    public void AddBoardMoveFinish(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardMoveFinish;
        var component = CreateComponent<TelleFen.BoardMoveFinishComponent>(index);
        component.boardEntity = newBoardEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or swaps the move-finish component; observers get a replace event each call.
    /// </summary>
    public void ReplaceBoardMoveFinish(GameEntity newBoardEntity) {
        var index = GameComponentsLookup.BoardMoveFinish;
        var component = CreateComponent<TelleFen.BoardMoveFinishComponent>(index);
        component.boardEntity = newBoardEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardMoveFinish() {
        RemoveComponent(GameComponentsLookup.BoardMoveFinish);
    }

    public TelleFen.BoardPositionComponent boardPosition { get { return (TelleFen.BoardPositionComponent)GetComponent(GameComponentsLookup.BoardPosition); } }
    public bool hasBoardPosition { get { return HasComponent(GameComponentsLookup.BoardPosition); } }

    /// <summary>
    /// Vector2 is a struct, so the position is copied into the component; later changes to the
    /// caller's variable do not affect the stored value.
    /// </summary>
    public void AddBoardPosition(UnityEngine.Vector2 newValue) {
        var index = GameComponentsLookup.BoardPosition;
        var component = CreateComponent<TelleFen.BoardPositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the stored position with a copy of newValue, adding the component when the entity
    /// has none.
    /// </summary>
    public void ReplaceBoardPosition(UnityEngine.Vector2 newValue) {
        var index = GameComponentsLookup.BoardPosition;
        var component = CreateComponent<TelleFen.BoardPositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardPosition() {
        RemoveComponent(GameComponentsLookup.BoardPosition);
    }

    public TelleFen.BoardServiceComponent boardService { get { return (TelleFen.BoardServiceComponent)GetComponent(GameComponentsLookup.BoardService); } }
    public bool hasBoardService { get { return HasComponent(GameComponentsLookup.BoardService); } }

    /// <summary>
    /// Holds a reference to the board service instance; null is not rejected.
    /// </summary>
    public void AddBoardService(TelleFen.IBoardService newInstance) {
        var index = GameComponentsLookup.BoardService;
        var component = CreateComponent<TelleFen.BoardServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different board service instance, or attaches one if absent.
    /// </summary>
    public void ReplaceBoardService(TelleFen.IBoardService newInstance) {
        var index = GameComponentsLookup.BoardService;
        var component = CreateComponent<TelleFen.BoardServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardService() {
        RemoveComponent(GameComponentsLookup.BoardService);
    }

    public TelleFen.BoardSpawnSettingComponent boardSpawnSetting { get { return (TelleFen.BoardSpawnSettingComponent)GetComponent(GameComponentsLookup.BoardSpawnSetting); } }
    public bool hasBoardSpawnSetting { get { return HasComponent(GameComponentsLookup.BoardSpawnSetting); } }

    /// <summary>
    /// Stores the spawn settings value on a pooled or new component before attaching it; throws on
    /// a second add.
    /// </summary>
    public void AddBoardSpawnSetting(TelleFen.SpawnSettingsData newValue) {
        var index = GameComponentsLookup.BoardSpawnSetting;
        var component = CreateComponent<TelleFen.BoardSpawnSettingComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the spawn settings, raising a replace event when a previous value was
    /// attached.
    /// </summary>
    public void ReplaceBoardSpawnSetting(TelleFen.SpawnSettingsData newValue) {
        var index = GameComponentsLookup.BoardSpawnSetting;
        var component = CreateComponent<TelleFen.BoardSpawnSettingComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardSpawnSetting() {
        RemoveComponent(GameComponentsLookup.BoardSpawnSetting);
    }

    public TelleFen.BoardSwitchComponent boardSwitch { get { return (TelleFen.BoardSwitchComponent)GetComponent(GameComponentsLookup.BoardSwitch); } }
    public bool hasBoardSwitch { get { return HasComponent(GameComponentsLookup.BoardSwitch); } }

    /// <summary>
    /// Records the source and target boards of a switch. Nothing checks that they differ or are
    /// non-null, so the same entity may be stored as both from and to.
    /// </summary>
    public void AddBoardSwitch(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitch;
        var component = CreateComponent<TelleFen.BoardSwitchComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates both switch endpoints at once, or adds the component when missing, so from and to
    /// never change separately.
    /// </summary>
    public void ReplaceBoardSwitch(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitch;
        var component = CreateComponent<TelleFen.BoardSwitchComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardSwitch() {
        RemoveComponent(GameComponentsLookup.BoardSwitch);
    }

    public TelleFen.BoardSwitchFinishComponent boardSwitchFinish { get { return (TelleFen.BoardSwitchFinishComponent)GetComponent(GameComponentsLookup.BoardSwitchFinish); } }
    public bool hasBoardSwitchFinish { get { return HasComponent(GameComponentsLookup.BoardSwitchFinish); } }

    /// <summary>
    /// Attaches the switch-finish component with both endpoints; throws if the entity already
    /// carries one.
    /// </summary>
    public void AddBoardSwitchFinish(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchFinish;
        var component = CreateComponent<TelleFen.BoardSwitchFinishComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or swaps the switch-finish data with new from and to references.
    /// </summary>
    public void ReplaceBoardSwitchFinish(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchFinish;
        var component = CreateComponent<TelleFen.BoardSwitchFinishComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardSwitchFinish() {
        RemoveComponent(GameComponentsLookup.BoardSwitchFinish);
    }

    public TelleFen.BoardSwitchMoveComponent boardSwitchMove { get { return (TelleFen.BoardSwitchMoveComponent)GetComponent(GameComponentsLookup.BoardSwitchMove); } }
    public bool hasBoardSwitchMove { get { return HasComponent(GameComponentsLookup.BoardSwitchMove); } }

    /// <summary>
    /// Attaches the switch-move component with both endpoint boards set before the add
    /// notification.
    /// </summary>
    public void AddBoardSwitchMove(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchMove;
        var component = CreateComponent<TelleFen.BoardSwitchMoveComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the switch-move endpoints together.
    /// </summary>
    public void ReplaceBoardSwitchMove(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchMove;
        var component = CreateComponent<TelleFen.BoardSwitchMoveComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardSwitchMove() {
        RemoveComponent(GameComponentsLookup.BoardSwitchMove);
    }

    public TelleFen.BoardSwitchMoveFinishComponent boardSwitchMoveFinish { get { return (TelleFen.BoardSwitchMoveFinishComponent)GetComponent(GameComponentsLookup.BoardSwitchMoveFinish); } }
    public bool hasBoardSwitchMoveFinish { get { return HasComponent(GameComponentsLookup.BoardSwitchMoveFinish); } }

    /// <summary>
    /// Attaches the switch-move-finish component holding both board references; a duplicate add
    /// throws.
    /// </summary>
    public void AddBoardSwitchMoveFinish(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchMoveFinish;
        var component = CreateComponent<TelleFen.BoardSwitchMoveFinishComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the switch-move-finish endpoints, raising a replace event on every call
    /// when already present.
    /// </summary>
    public void ReplaceBoardSwitchMoveFinish(GameEntity newBoardEntityFrom, GameEntity newBoardEntityTo) {
        var index = GameComponentsLookup.BoardSwitchMoveFinish;
        var component = CreateComponent<TelleFen.BoardSwitchMoveFinishComponent>(index);
        component.boardEntityFrom = newBoardEntityFrom;
        component.boardEntityTo = newBoardEntityTo;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardSwitchMoveFinish() {
        RemoveComponent(GameComponentsLookup.BoardSwitchMoveFinish);
    }

    /// <summary>
    /// Marker property for BoosterButterflyCell. Assigning the current value again does nothing, so
    /// repeated sets are harmless.
    /// </summary>
    public bool isBoosterButterflyCell {
        get { return HasComponent(GameComponentsLookup.BoosterButterflyCell); }
        set {
            if (value != isBoosterButterflyCell) {
                var index = GameComponentsLookup.BoosterButterflyCell;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // With an empty pool, the boosterButterflyCellComponent instance is attached
                    // rather than a new allocation.
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boosterButterflyCellComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.BoosterComponent booster { get { return (TelleFen.BoosterComponent)GetComponent(GameComponentsLookup.Booster); } }
    public bool hasBooster { get { return HasComponent(GameComponentsLookup.Booster); } }

    /// <summary>
    /// Stores the booster id string exactly as given, including null, and throws if a Booster
    /// component already exists.
    /// </summary>
    public void AddBooster(string newId) {
        var index = GameComponentsLookup.Booster;
        var component = CreateComponent<TelleFen.BoosterComponent>(index);
        component.id = newId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the booster id in place, or adds the component if the entity had none.
    /// </summary>
    public void ReplaceBooster(string newId) {
        var index = GameComponentsLookup.Booster;
        var component = CreateComponent<TelleFen.BoosterComponent>(index);
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemoveBooster() {
        RemoveComponent(GameComponentsLookup.Booster);
    }

    /// <summary>
    /// Marker for BoosterExplosiveCell. True adds it and false removes it, with the equality check
    /// preventing duplicate-add and missing-remove exceptions.
    /// </summary>
    public bool isBoosterExplosiveCell {
        get { return HasComponent(GameComponentsLookup.BoosterExplosiveCell); }
        set {
            if (value != isBoosterExplosiveCell) {
                var index = GameComponentsLookup.BoosterExplosiveCell;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boosterExplosiveCellComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker for BoostersShow, toggled through the same guarded add/remove pattern; presence alone
    /// carries the meaning.
    /// </summary>
    public bool isBoostersShow {
        get { return HasComponent(GameComponentsLookup.BoostersShow); }
        set {
            if (value != isBoostersShow) {
                var index = GameComponentsLookup.BoostersShow;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boostersShowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker for BoosterTile. Example: false then false performs nothing, while false then true
    /// attaches a pooled or shared instance.
    /// </summary>
    public bool isBoosterTile {
        get { return HasComponent(GameComponentsLookup.BoosterTile); }
        set {
            if (value != isBoosterTile) {
                var index = GameComponentsLookup.BoosterTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boosterTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker for BottomBound, following the same pattern: the getter tests presence and the setter
    /// only acts on a change.
    /// </summary>
    public bool isBottomBound {
        get { return HasComponent(GameComponentsLookup.BottomBound); }
        set {
            if (value != isBottomBound) {
                var index = GameComponentsLookup.BottomBound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : bottomBoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker for BoundsInitialize; setting it false removes the component and returns it to the
    /// index's pool.
    /// </summary>
    public bool isBoundsInitialize {
        get { return HasComponent(GameComponentsLookup.BoundsInitialize); }
        set {
            if (value != isBoundsInitialize) {
                var index = GameComponentsLookup.BoundsInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : boundsInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.ButterflyTargetComponent butterflyTarget { get { return (TelleFen.ButterflyTargetComponent)GetComponent(GameComponentsLookup.ButterflyTarget); } }
    public bool hasButterflyTarget { get { return HasComponent(GameComponentsLookup.ButterflyTarget); } }

    /// <summary>
    /// Stores the target tile color and tile id together before AddComponent, so handlers never see
    /// a color without its tile id.
    /// </summary>
    public void AddButterflyTarget(TelleFen.TileColor newColor, string newTileId) {
        var index = GameComponentsLookup.ButterflyTarget;
        var component = CreateComponent<TelleFen.ButterflyTargetComponent>(index);
        component.color = newColor;
        component.tileId = newTileId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces both butterfly target fields at once.
    /// </summary>
    public void ReplaceButterflyTarget(TelleFen.TileColor newColor, string newTileId) {
        var index = GameComponentsLookup.ButterflyTarget;
        var component = CreateComponent<TelleFen.ButterflyTargetComponent>(index);
        component.color = newColor;
        component.tileId = newTileId;
        ReplaceComponent(index, component);
    }

    public void RemoveButterflyTarget() {
        RemoveComponent(GameComponentsLookup.ButterflyTarget);
    }

    /// <summary>
    /// Marker for ButterflyTile, using the same change-guarded add and remove.
    /// </summary>
    public bool isButterflyTile {
        get { return HasComponent(GameComponentsLookup.ButterflyTile); }
        set {
            if (value != isButterflyTile) {
                var index = GameComponentsLookup.ButterflyTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : butterflyTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.CameraAdjustComponent cameraAdjust { get { return (TelleFen.CameraAdjustComponent)GetComponent(GameComponentsLookup.CameraAdjust); } }
    public bool hasCameraAdjust { get { return HasComponent(GameComponentsLookup.CameraAdjust); } }

    /// <summary>
    /// Stores only the teleport flag; throws on a second add without a removal in between.
    /// </summary>
    public void AddCameraAdjust(bool newTeleport) {
        var index = GameComponentsLookup.CameraAdjust;
        var component = CreateComponent<TelleFen.CameraAdjustComponent>(index);
        component.teleport = newTeleport;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the teleport flag of a pending adjust, or adds the adjust request when absent.
    /// </summary>
    public void ReplaceCameraAdjust(bool newTeleport) {
        var index = GameComponentsLookup.CameraAdjust;
        var component = CreateComponent<TelleFen.CameraAdjustComponent>(index);
        component.teleport = newTeleport;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraAdjust() {
        RemoveComponent(GameComponentsLookup.CameraAdjust);
    }

    public TelleFen.CameraComponent camera { get { return (TelleFen.CameraComponent)GetComponent(GameComponentsLookup.Camera); } }
    public bool hasCamera { get { return HasComponent(GameComponentsLookup.Camera); } }

    /// <summary>
    /// Holds a reference to the camera controller; the instance is not checked for null.
    /// </summary>
    public void AddCamera(TelleFen.ICameraController newInstance) {
        var index = GameComponentsLookup.Camera;
        var component = CreateComponent<TelleFen.CameraComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the camera controller reference, or attaches one if the entity had none.
    /// </summary>
    public void ReplaceCamera(TelleFen.ICameraController newInstance) {
        var index = GameComponentsLookup.Camera;
        var component = CreateComponent<TelleFen.CameraComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveCamera() {
        RemoveComponent(GameComponentsLookup.Camera);
    }

    /// <summary>
    /// Marker for CameraInitialize; the pool fallback uses cameraInitializeComponent.
    /// </summary>
    public bool isCameraInitialize {
        get { return HasComponent(GameComponentsLookup.CameraInitialize); }
        set {
            if (value != isCameraInitialize) {
                var index = GameComponentsLookup.CameraInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : cameraInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.CameraMoveComponent cameraMove { get { return (TelleFen.CameraMoveComponent)GetComponent(GameComponentsLookup.CameraMove); } }
    public bool hasCameraMove { get { return HasComponent(GameComponentsLookup.CameraMove); } }

    /// <summary>
    /// Position is a Vector3 struct copied into the component. Speed and offset are stored without
    /// range checks, so a zero or negative speed is kept as given for whichever system reads it.
    /// </summary>
    public void AddCameraMove(UnityEngine.Vector3 newPosition, float newSpeed, float newOffset, bool newTeleport) {
        var index = GameComponentsLookup.CameraMove;
        var component = CreateComponent<TelleFen.CameraMoveComponent>(index);
        component.position = newPosition;
        component.speed = newSpeed;
        component.offset = newOffset;
        component.teleport = newTeleport;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites all four move fields together, or adds the component, so a partly updated move is
    /// never observable.
    /// </summary>
    public void ReplaceCameraMove(UnityEngine.Vector3 newPosition, float newSpeed, float newOffset, bool newTeleport) {
        var index = GameComponentsLookup.CameraMove;
        var component = CreateComponent<TelleFen.CameraMoveComponent>(index);
        component.position = newPosition;
        component.speed = newSpeed;
        component.offset = newOffset;
        component.teleport = newTeleport;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraMove() {
        RemoveComponent(GameComponentsLookup.CameraMove);
    }

    /// <summary>
    /// Marker for CameraMoveFinish; presence is the signal, and the guard makes repeated sets
    /// no-ops.
    /// </summary>
    public bool isCameraMoveFinish {
        get { return HasComponent(GameComponentsLookup.CameraMoveFinish); }
        set {
            if (value != isCameraMoveFinish) {
                var index = GameComponentsLookup.CameraMoveFinish;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0 ? componentPool.Pop() : cameraMoveFinishComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.CameraServiceComponent cameraService { get { return (TelleFen.CameraServiceComponent)GetComponent(GameComponentsLookup.CameraService); } }
    public bool hasCameraService { get { return HasComponent(GameComponentsLookup.CameraService); } }

    /// <summary>
    /// Attaches the camera service reference; a second add on the same entity throws.
    /// </summary>
    public void AddCameraService(TelleFen.ICameraService newInstance) {
        var index = GameComponentsLookup.CameraService;
        var component = CreateComponent<TelleFen.CameraServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the camera service instance, or adds it if missing.
    /// </summary>
    public void ReplaceCameraService(TelleFen.ICameraService newInstance) {
        var index = GameComponentsLookup.CameraService;
        var component = CreateComponent<TelleFen.CameraServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveCameraService() {
        RemoveComponent(GameComponentsLookup.CameraService);
    }

    /// <summary>
    /// Typed access to the shake parameters; GetComponent throws without the component, so test
    /// hasCameraShake.
    /// </summary>
    public TelleFen.CameraShakeComponent cameraShake { get { return (TelleFen.CameraShakeComponent)GetComponent(GameComponentsLookup.CameraShake); } }
    public bool hasCameraShake { get { return HasComponent(GameComponentsLookup.CameraShake); } }

    /// <summary>
    /// Writes duration, amount, uiAmount and frequency onto a pooled or new component before
    /// attaching it. None of the floats is validated, so zero or negative values are stored
    /// unchanged.
    /// </summary>
    public void AddCameraShake(float newDuration, float newAmount, float newUiAmount, float newFrequency) {
        var index = GameComponentsLookup.CameraShake;
        var component = CreateComponent<TelleFen.CameraShakeComponent>(index);
        component.duration = newDuration;
        component.amount = newAmount;
        component.uiAmount = newUiAmount;
        component.frequency = newFrequency;
        AddComponent(index, component);
    }
}
