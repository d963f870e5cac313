/*
 * Adds named accessors to the Entitas GameEntity for a run of components, so callers can test,
 * read, add, replace and remove each one without passing raw component indices. Components with no
 * data appear as bool properties whose setter adds or removes the component. Components with data
 * get a typed getter, a has-check, and Add, Replace and Remove methods that fill an instance from
 * CreateComponent before handing it to Entitas. The two listener components also keep a subscriber
 * list, which the single-listener overloads grow or shrink and then write back through Replace.
 * Each member hard-codes one component index and uses it for every read and write of that
 * component.
 */
using System.Collections.Generic;
using Entitas;

public sealed partial class GameEntity
{
    /// <summary>
    /// Flag with no data. True means the entity has the component at index 170, and the getter is
    /// just a HasComponent check on that index.
    /// </summary>
    public bool isLayerCountDownSpecialActions {
        get { return HasComponent(170); }
        set {
            // The setter acts only on a real change, because Entitas rejects adding a component
            // the entity already has and removing one it lacks. For example, setting true twice
            // adds once, and the second set does nothing.
            if (value != isLayerCountDownSpecialActions) {
                var index = 170;
                if (value) {
                    // Reuses an instance waiting in this index's pool when there is one; otherwise
                    // it falls back to the layerCountDownSpecialActionsComponent instance. No
                    // fields are set on it, because the property only reports presence.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : layerCountDownSpecialActionsComponent;
                    AddComponent(index, component);
                } else {
                    // Entitas puts the removed instance back into this index's pool, which is
                    // where the Pop above finds it on the next set to true.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Casts whatever Entitas stores at index 171. Entitas throws when the entity lacks the
    /// component, so check hasLayerCreate before reading.
    /// </summary>
    public TelleFen.LayerCreateComponent layerCreate { get { return (TelleFen.LayerCreateComponent)GetComponent(171); } }
    public bool hasLayerCreate { get { return HasComponent(171); } }

    /// <summary>
    /// Links a tile entity, a cell entity and a layer config id on one component. CreateComponent
    /// may return a pooled instance still holding values from its last use, so all three fields are
    /// assigned before the add. AddComponent fails if the component is already present;
    /// ReplaceLayerCreate covers that case.
    /// </summary>
    public void AddLayerCreate(GameEntity newTileEntity, GameEntity newCellEntity, string newLayerConfigId) {
        var index = 171;
        var component = CreateComponent<TelleFen.LayerCreateComponent>(index);
        component.tileEntity = newTileEntity;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Fills the component the same way as AddLayerCreate, but ReplaceComponent also works when the
    /// component is absent, in which case it adds it. When the component is present, Entitas swaps
    /// in the new instance and returns the old one to the pool.
    /// </summary>
    public void ReplaceLayerCreate(GameEntity newTileEntity, GameEntity newCellEntity, string newLayerConfigId) {
        var index = 171;
        var component = CreateComponent<TelleFen.LayerCreateComponent>(index);
        component.tileEntity = newTileEntity;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas fails when the component is absent, so guard with hasLayerCreate if unsure.
    /// </summary>
    public void RemoveLayerCreate() {
        RemoveComponent(171);
    }

    /// <summary>
    /// Uses the same flag pattern as isLayerCountDownSpecialActions, on index 172.
    /// </summary>
    public bool isLayerDestroyed {
        get { return HasComponent(172); }
        set {
            if (value != isLayerDestroyed) {
                var index = 172;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : layerDestroyedComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the list of ILayerDestroyedListener subscribers at index 361. Check
    /// hasLayerDestroyedListener before reading.
    /// </summary>
    public LayerDestroyedListenerComponent layerDestroyedListener { get { return (LayerDestroyedListenerComponent)GetComponent(361); } }
    public bool hasLayerDestroyedListener { get { return HasComponent(361); } }

    /// <summary>
    /// Installs the whole list as given. The reference is stored, not copied, so later changes the
    /// caller makes to that list are seen through layerDestroyedListener.value.
    /// </summary>
    public void AddLayerDestroyedListener(List<ILayerDestroyedListener> newValue) {
        var index = 361;
        var component = CreateComponent<LayerDestroyedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a fresh component instance carrying the given list. This is the path both
    /// single-listener overloads below use to publish their change.
    /// </summary>
    public void ReplaceLayerDestroyedListener(List<ILayerDestroyedListener> newValue) {
        var index = 361;
        var component = CreateComponent<LayerDestroyedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLayerDestroyedListener() {
        RemoveComponent(361);
    }

    /// <summary>
    /// Adds one subscriber. The current list is reused when the component exists; otherwise an
    /// empty list is started. List.Add does not check for duplicates, so adding the same listener
    /// twice stores it twice.
    /// </summary>
    public void AddLayerDestroyedListener(ILayerDestroyedListener value) {
        var listeners = hasLayerDestroyedListener
            ? layerDestroyedListener.value
            : new List<ILayerDestroyedListener>();
        listeners.Add(value);
        // Uses Replace rather than Add, because on the reuse branch the component is already
        // present and AddComponent would fail. On the new-list branch Replace adds the component.
        ReplaceLayerDestroyedListener(listeners);
    }

    /// <summary>
    /// Expects the component to be present, since layerDestroyedListener.value is read without
    /// checking hasLayerDestroyedListener first. List.Remove drops only the first matching entry
    /// and changes nothing if the listener is not in the list.
    /// </summary>
    public void RemoveLayerDestroyedListener(ILayerDestroyedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = layerDestroyedListener.value;
        listeners.Remove(value);
        // Example: the list holds only a, and a is removed, so the count becomes 0. With the
        // default flag the component is removed; with false it stays on the entity, now holding an
        // empty list.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLayerDestroyedListener();
        } else {
            // Runs even when nothing was removed, so every call goes through Entitas' replace
            // path.
            ReplaceLayerDestroyedListener(listeners);
        }
    }

    /// <summary>
    /// Uses the same flag pattern as above, on index 173.
    /// </summary>
    public bool isLeftBound {
        get { return HasComponent(173); }
        set {
            if (value != isLeftBound) {
                var index = 173;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : leftBoundComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Level state at index 174. Check hasLevel before reading, since Entitas throws on a missing
    /// component.
    /// </summary>
    public TelleFen.LevelComponent level { get { return (TelleFen.LevelComponent)GetComponent(174); } }
    public bool hasLevel { get { return HasComponent(174); } }

    /// <summary>
    /// boardIds is stored by reference. activeBoardEntity and nextBoardEntity are references to
    /// other entities, and nothing here checks that they are non-null.
    /// </summary>
    public void AddLevel(string newLevelId, List<string> newBoardIds, GameEntity newActiveBoardEntity, GameEntity newNextBoardEntity) {
        var index = 174;
        var component = CreateComponent<TelleFen.LevelComponent>(index);
        component.levelId = newLevelId;
        component.boardIds = newBoardIds;
        component.activeBoardEntity = newActiveBoardEntity;
        component.nextBoardEntity = newNextBoardEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Must assign the same four fields as AddLevel; a field skipped here would keep whatever the
    /// pooled instance last held.
    /// </summary>
    public void ReplaceLevel(string newLevelId, List<string> newBoardIds, GameEntity newActiveBoardEntity, GameEntity newNextBoardEntity) {
        var index = 174;
        var component = CreateComponent<TelleFen.LevelComponent>(index);
        component.levelId = newLevelId;
        component.boardIds = newBoardIds;
        component.activeBoardEntity = newActiveBoardEntity;
        component.nextBoardEntity = newNextBoardEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveLevel() {
        RemoveComponent(174);
    }

    /// <summary>
    /// Level setup values at index 175.
    /// </summary>
    public TelleFen.LevelConfigComponent levelConfig { get { return (TelleFen.LevelConfigComponent)GetComponent(175); } }
    public bool hasLevelConfig { get { return HasComponent(175); } }

    /// <summary>
    /// Copies eleven values onto the component. The three lists are stored by reference and the two
    /// Vector3 positions by value; totalMoves is taken without any range check. The field is
    /// spelled chatacterId and must be read back under that name.
    /// </summary>
    public void AddLevelConfig(string newStageId, string newChatacterId, string newShooterId, string newMatchConfigId, int newTotalMoves, UnityEngine.Vector3 newShooterPosition, UnityEngine.Vector3 newStagePosition, List<TelleFen.LevelWinConditionData> newWinConditions, List<TelleFen.LevelLoseConditionData> newLoseConditions, List<string> newPowerUps, List<TelleFen.LevelRechargablePowerUpData> newRechargeablePowerUps) {
        var index = 175;
        var component = CreateComponent<TelleFen.LevelConfigComponent>(index);
        component.stageId = newStageId;
        component.chatacterId = newChatacterId;
        component.shooterId = newShooterId;
        component.matchConfigId = newMatchConfigId;
        component.totalMoves = newTotalMoves;
        component.shooterPosition = newShooterPosition;
        component.stagePosition = newStagePosition;
        component.winConditions = newWinConditions;
        component.loseConditions = newLoseConditions;
        component.powerUps = newPowerUps;
        component.rechargeablePowerUps = newRechargeablePowerUps;
        AddComponent(index, component);
    }

    /// <summary>
    /// Keep this field list in step with AddLevelConfig. Any field dropped here would silently keep
    /// a stale value from a pooled instance.
    /// </summary>
    public void ReplaceLevelConfig(string newStageId, string newChatacterId, string newShooterId, string newMatchConfigId, int newTotalMoves, UnityEngine.Vector3 newShooterPosition, UnityEngine.Vector3 newStagePosition, List<TelleFen.LevelWinConditionData> newWinConditions, List<TelleFen.LevelLoseConditionData> newLoseConditions, List<string> newPowerUps, List<TelleFen.LevelRechargablePowerUpData> newRechargeablePowerUps) {
        var index = 175;
        var component = CreateComponent<TelleFen.LevelConfigComponent>(index);
        component.stageId = newStageId;
        component.chatacterId = newChatacterId;
        component.shooterId = newShooterId;
        component.matchConfigId = newMatchConfigId;
        component.totalMoves = newTotalMoves;
        component.shooterPosition = newShooterPosition;
        component.stagePosition = newStagePosition;
        component.winConditions = newWinConditions;
        component.loseConditions = newLoseConditions;
        component.powerUps = newPowerUps;
        component.rechargeablePowerUps = newRechargeablePowerUps;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas fails if the component is absent.
    /// </summary>
    public void RemoveLevelConfig() {
        RemoveComponent(175);
    }

    /// <summary>
    /// Uses the same flag pattern, on index 176.
    /// </summary>
    public bool isLevelFinish {
        get { return HasComponent(176); }
        set {
            if (value != isLevelFinish) {
                var index = 176;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelFinishComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same flag pattern, on index 177.
    /// </summary>
    public bool isLevelInitialize {
        get { return HasComponent(177); }
        set {
            if (value != isLevelInitialize) {
                var index = 177;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelInitializeComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isLevelFinish, isLevelLose and isLevelWin use separate indices (176, 178, 181), so nothing
    /// in these setters stops an entity from carrying more than one at once.
    /// </summary>
    public bool isLevelLose {
        get { return HasComponent(178); }
        set {
            if (value != isLevelLose) {
                var index = 178;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelLoseComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Here LevelRechargablePowerUpData itself is the component type stored at index 179.
    /// </summary>
    public TelleFen.LevelRechargablePowerUpData levelRechargablePowerUpData { get { return (TelleFen.LevelRechargablePowerUpData)GetComponent(179); } }
    public bool hasLevelRechargablePowerUpData { get { return HasComponent(179); } }

    /// <summary>
    /// capacity and chargeAmount are plain floats with no range or sign check here.
    /// </summary>
    public void AddLevelRechargablePowerUpData(string newId, float newCapacity, float newChargeAmount) {
        var index = 179;
        var component = CreateComponent<TelleFen.LevelRechargablePowerUpData>(index);
        component.id = newId;
        component.capacity = newCapacity;
        component.chargeAmount = newChargeAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Assigns the same three fields as the Add overload, so no pooled value leaks through.
    /// </summary>
    public void ReplaceLevelRechargablePowerUpData(string newId, float newCapacity, float newChargeAmount) {
        var index = 179;
        var component = CreateComponent<TelleFen.LevelRechargablePowerUpData>(index);
        component.id = newId;
        component.capacity = newCapacity;
        component.chargeAmount = newChargeAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelRechargablePowerUpData() {
        RemoveComponent(179);
    }

    /// <summary>
    /// Holds a TelleFen.ILevelService at index 180, so a service object can live on an entity and
    /// be found with the usual component lookups.
    /// </summary>
    public TelleFen.LevelServiceComponent levelService { get { return (TelleFen.LevelServiceComponent)GetComponent(180); } }
    public bool hasLevelService { get { return HasComponent(180); } }

    /// <summary>
    /// Only the reference to newInstance is kept, and it is not checked for null.
    /// </summary>
    public void AddLevelService(TelleFen.ILevelService newInstance) {
        var index = 180;
        var component = CreateComponent<TelleFen.LevelServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceLevelService(TelleFen.ILevelService newInstance) {
        var index = 180;
        var component = CreateComponent<TelleFen.LevelServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveLevelService() {
        RemoveComponent(180);
    }

    /// <summary>
    /// Uses the same flag pattern, on index 181.
    /// </summary>
    public bool isLevelWin {
        get { return HasComponent(181); }
        set {
            if (value != isLevelWin) {
                var index = 181;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelWinComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A single float at index 182.
    /// </summary>
    public TelleFen.LifeTimeComponent lifeTime { get { return (TelleFen.LifeTimeComponent)GetComponent(182); } }
    public bool hasLifeTime { get { return HasComponent(182); } }

    /// <summary>
    /// The value is stored as given, with no check on sign or size.
    /// </summary>
    public void AddLifeTime(float newValue) {
        var index = 182;
        var component = CreateComponent<TelleFen.LifeTimeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component is present, so it is the call to use when updating the
    /// value repeatedly.
    /// </summary>
    public void ReplaceLifeTime(float newValue) {
        var index = 182;
        var component = CreateComponent<TelleFen.LifeTimeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLifeTime() {
        RemoveComponent(182);
    }

    /// <summary>
    /// Holds a trigger name at index 183.
    /// </summary>
    public TelleFen.ListenTriggerWinConditionComponent listenTriggerWinCondition { get { return (TelleFen.ListenTriggerWinConditionComponent)GetComponent(183); } }
    public bool hasListenTriggerWinCondition { get { return HasComponent(183); } }

    /// <summary>
    /// Stores the string as given; it is not checked for null or empty.
    /// </summary>
    public void AddListenTriggerWinCondition(string newTriggerName) {
        var index = 183;
        var component = CreateComponent<TelleFen.ListenTriggerWinConditionComponent>(index);
        component.triggerName = newTriggerName;
        AddComponent(index, component);
    }

    public void ReplaceListenTriggerWinCondition(string newTriggerName) {
        var index = 183;
        var component = CreateComponent<TelleFen.ListenTriggerWinConditionComponent>(index);
        component.triggerName = newTriggerName;
        ReplaceComponent(index, component);
    }

    public void RemoveListenTriggerWinCondition() {
        RemoveComponent(183);
    }

    /// <summary>
    /// A Vector3 target at index 184.
    /// </summary>
    public TelleFen.LookAtComponent lookAt { get { return (TelleFen.LookAtComponent)GetComponent(184); } }
    public bool hasLookAt { get { return HasComponent(184); } }

    /// <summary>
    /// The Vector3 is a struct, so the component gets its own copy of the value.
    /// </summary>
    public void AddLookAt(UnityEngine.Vector3 newValue) {
        var index = 184;
        var component = CreateComponent<TelleFen.LookAtComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLookAt(UnityEngine.Vector3 newValue) {
        var index = 184;
        var component = CreateComponent<TelleFen.LookAtComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLookAt() {
        RemoveComponent(184);
    }

    /// <summary>
    /// Components at indices 185, 186 and 190 each carry a single field, the lose condition entity,
    /// and differ only by index. Code tells activate, complete and finish apart by which index is
    /// present.
    /// </summary>
    public TelleFen.LoseConditionActivateComponent loseConditionActivate { get { return (TelleFen.LoseConditionActivateComponent)GetComponent(185); } }
    public bool hasLoseConditionActivate { get { return HasComponent(185); } }

    /// <summary>
    /// Stores only the entity reference, with no check that it is non-null.
    /// </summary>
    public void AddLoseConditionActivate(GameEntity newLoseConditionEntity) {
        var index = 185;
        var component = CreateComponent<TelleFen.LoseConditionActivateComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionActivate(GameEntity newLoseConditionEntity) {
        var index = 185;
        var component = CreateComponent<TelleFen.LoseConditionActivateComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionActivate() {
        RemoveComponent(185);
    }

    /// <summary>
    /// Same single-field shape as loseConditionActivate, at index 186.
    /// </summary>
    public TelleFen.LoseConditionCompleteComponent loseConditionComplete { get { return (TelleFen.LoseConditionCompleteComponent)GetComponent(186); } }
    public bool hasLoseConditionComplete { get { return HasComponent(186); } }

    /// <summary>
    /// Stores only the entity reference, with no check that it is non-null.
    /// </summary>
    public void AddLoseConditionComplete(GameEntity newLoseConditionEntity) {
        var index = 186;
        var component = CreateComponent<TelleFen.LoseConditionCompleteComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionComplete(GameEntity newLoseConditionEntity) {
        var index = 186;
        var component = CreateComponent<TelleFen.LoseConditionCompleteComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionComplete() {
        RemoveComponent(186);
    }

    /// <summary>
    /// Identifies a lose condition by a string id plus a TelleFen.LoseConditionType value, at index
    /// 187.
    /// </summary>
    public TelleFen.LoseConditionComponent loseCondition { get { return (TelleFen.LoseConditionComponent)GetComponent(187); } }
    public bool hasLoseCondition { get { return HasComponent(187); } }

    /// <summary>
    /// Both values are copied as given. Add fails if the entity already has a loseCondition.
    /// </summary>
    public void AddLoseCondition(string newId, TelleFen.LoseConditionType newType) {
        var index = 187;
        var component = CreateComponent<TelleFen.LoseConditionComponent>(index);
        component.id = newId;
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceLoseCondition(string newId, TelleFen.LoseConditionType newType) {
        var index = 187;
        var component = CreateComponent<TelleFen.LoseConditionComponent>(index);
        component.id = newId;
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseCondition() {
        RemoveComponent(187);
    }

    /// <summary>
    /// Carries what is needed to create a lose condition: its id, an int amount and a board id, at
    /// index 188.
    /// </summary>
    public TelleFen.LoseConditionCreateComponent loseConditionCreate { get { return (TelleFen.LoseConditionCreateComponent)GetComponent(188); } }
    public bool hasLoseConditionCreate { get { return HasComponent(188); } }

    /// <summary>
    /// amount is taken without a range check, and all three fields are overwritten because the
    /// instance may come from the pool.
    /// </summary>
    public void AddLoseConditionCreate(string newLoseConditionId, int newAmount, string newBoardId) {
        var index = 188;
        var component = CreateComponent<TelleFen.LoseConditionCreateComponent>(index);
        component.loseConditionId = newLoseConditionId;
        component.amount = newAmount;
        component.boardId = newBoardId;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionCreate(string newLoseConditionId, int newAmount, string newBoardId) {
        var index = 188;
        var component = CreateComponent<TelleFen.LoseConditionCreateComponent>(index);
        component.loseConditionId = newLoseConditionId;
        component.amount = newAmount;
        component.boardId = newBoardId;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionCreate() {
        RemoveComponent(188);
    }

    /// <summary>
    /// Maps a lose condition id to two effect ids, one for each step and one for completion, at
    /// index 189.
    /// </summary>
    public TelleFen.LoseConditionEffectConfigComponent loseConditionEffectConfig { get { return (TelleFen.LoseConditionEffectConfigComponent)GetComponent(189); } }
    public bool hasLoseConditionEffectConfig { get { return HasComponent(189); } }

    /// <summary>
    /// All three strings are stored as given, with no null or empty check.
    /// </summary>
    public void AddLoseConditionEffectConfig(string newLoseConditionId, string newStepEffectId, string newCompletedEffectId) {
        var index = 189;
        var component = CreateComponent<TelleFen.LoseConditionEffectConfigComponent>(index);
        component.loseConditionId = newLoseConditionId;
        component.stepEffectId = newStepEffectId;
        component.completedEffectId = newCompletedEffectId;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionEffectConfig(string newLoseConditionId, string newStepEffectId, string newCompletedEffectId) {
        var index = 189;
        var component = CreateComponent<TelleFen.LoseConditionEffectConfigComponent>(index);
        component.loseConditionId = newLoseConditionId;
        component.stepEffectId = newStepEffectId;
        component.completedEffectId = newCompletedEffectId;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionEffectConfig() {
        RemoveComponent(189);
    }

    /// <summary>
    /// Same single-field shape as loseConditionActivate, at index 190.
    /// </summary>
    public TelleFen.LoseConditionFinishComponent loseConditionFinish { get { return (TelleFen.LoseConditionFinishComponent)GetComponent(190); } }
    public bool hasLoseConditionFinish { get { return HasComponent(190); } }

    /// <summary>
    /// Stores only the entity reference, with no check that it is non-null.
    /// </summary>
    public void AddLoseConditionFinish(GameEntity newLoseConditionEntity) {
        var index = 190;
        var component = CreateComponent<TelleFen.LoseConditionFinishComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionFinish(GameEntity newLoseConditionEntity) {
        var index = 190;
        var component = CreateComponent<TelleFen.LoseConditionFinishComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionFinish() {
        RemoveComponent(190);
    }

    /// <summary>
    /// Pairs a lose condition entity with an int amount, at index 191.
    /// </summary>
    public TelleFen.LoseConditionUpdateComponent loseConditionUpdate { get { return (TelleFen.LoseConditionUpdateComponent)GetComponent(191); } }
    public bool hasLoseConditionUpdate { get { return HasComponent(191); } }

    /// <summary>
    /// amount may be any int, since nothing here limits it.
    /// </summary>
    public void AddLoseConditionUpdate(GameEntity newLoseConditionEntity, int newAmount) {
        var index = 191;
        var component = CreateComponent<TelleFen.LoseConditionUpdateComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        component.amount = newAmount;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionUpdate(GameEntity newLoseConditionEntity, int newAmount) {
        var index = 191;
        var component = CreateComponent<TelleFen.LoseConditionUpdateComponent>(index);
        component.loseConditionEntity = newLoseConditionEntity;
        component.amount = newAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionUpdate() {
        RemoveComponent(191);
    }

    /// <summary>
    /// Uses the same subscriber-list pattern as layerDestroyedListener, for
    /// ILoseConditionUpdateListener at index 362.
    /// </summary>
    public LoseConditionUpdateListenerComponent loseConditionUpdateListener { get { return (LoseConditionUpdateListenerComponent)GetComponent(362); } }
    public bool hasLoseConditionUpdateListener { get { return HasComponent(362); } }

    /// <summary>
    /// The list reference is stored, not copied, so the caller's later edits show through the
    /// component.
    /// </summary>
    public void AddLoseConditionUpdateListener(List<ILoseConditionUpdateListener> newValue) {
        var index = 362;
        var component = CreateComponent<LoseConditionUpdateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLoseConditionUpdateListener(List<ILoseConditionUpdateListener> newValue) {
        var index = 362;
        var component = CreateComponent<LoseConditionUpdateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLoseConditionUpdateListener() {
        RemoveComponent(362);
    }

    /// <summary>
    /// Reuses the current list or starts an empty one, appends without a duplicate check, then goes
    /// through Replace so the component is added if missing or swapped if present.
    /// </summary>
    public void AddLoseConditionUpdateListener(ILoseConditionUpdateListener value) {
        var listeners = hasLoseConditionUpdateListener
            ? loseConditionUpdateListener.value
            : new List<ILoseConditionUpdateListener>();
        listeners.Add(value);
        ReplaceLoseConditionUpdateListener(listeners);
    }

    /// <summary>
    /// Expects the component to be present. Only the first matching entry is removed, and with
    /// removeComponentWhenEmpty false an emptied list stays on the entity.
    /// </summary>
    public void RemoveLoseConditionUpdateListener(ILoseConditionUpdateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = loseConditionUpdateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLoseConditionUpdateListener();
        } else {
            ReplaceLoseConditionUpdateListener(listeners);
        }
    }

    /// <summary>
    /// Match data at index 192.
    /// </summary>
    public TelleFen.MatchComponent match { get { return (TelleFen.MatchComponent)GetComponent(192); } }
    public bool hasMatch { get { return HasComponent(192); } }

    /// <summary>
    /// source and the matchedCells entities are stored by reference; the four bool options are
    /// copied. All six fields are assigned so nothing leaks from a pooled instance.
    /// </summary>
    public void AddMatch(GameEntity newSource, List<GameEntity> newMatchedCells, bool newTriggerNearbyMatches, bool newIsSpecial, bool newIgnoreMatchesCount, bool newRemoveDetachableFromAllTilesAffected) {
        var index = 192;
        var component = CreateComponent<TelleFen.MatchComponent>(index);
        component.source = newSource;
        component.matchedCells = newMatchedCells;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.isSpecial = newIsSpecial;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        AddComponent(index, component);
    }

    /// <summary>
    /// Must assign the same six fields as AddMatch.
    /// </summary>
    public void ReplaceMatch(GameEntity newSource, List<GameEntity> newMatchedCells, bool newTriggerNearbyMatches, bool newIsSpecial, bool newIgnoreMatchesCount, bool newRemoveDetachableFromAllTilesAffected) {
        var index = 192;
        var component = CreateComponent<TelleFen.MatchComponent>(index);
        component.source = newSource;
        component.matchedCells = newMatchedCells;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.isSpecial = newIsSpecial;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        ReplaceComponent(index, component);
    }

    public void RemoveMatch() {
        RemoveComponent(192);
    }

    /// <summary>
    /// An int count at index 193.
    /// </summary>
    public TelleFen.MatchCountComponent matchCount { get { return (TelleFen.MatchCountComponent)GetComponent(193); } }
    public bool hasMatchCount { get { return HasComponent(193); } }

    /// <summary>
    /// The count is stored as given, with no check for negative values.
    /// </summary>
    public void AddMatchCount(int newMatchCount) {
        var index = 193;
        var component = CreateComponent<TelleFen.MatchCountComponent>(index);
        component.matchCount = newMatchCount;
        AddComponent(index, component);
    }

    public void ReplaceMatchCount(int newMatchCount) {
        var index = 193;
        var component = CreateComponent<TelleFen.MatchCountComponent>(index);
        component.matchCount = newMatchCount;
        ReplaceComponent(index, component);
    }

    public void RemoveMatchCount() {
        RemoveComponent(193);
    }

    /// <summary>
    /// Uses the same flag pattern, on index 194.
    /// </summary>
    public bool isMatchedByAny {
        get { return HasComponent(194); }
        set {
            if (value != isMatchedByAny) {
                var index = 194;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByAnyComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same flag pattern, on index 195.
    /// </summary>
    public bool isMatchedByColor {
        get { return HasComponent(195); }
        set {
            if (value != isMatchedByColor) {
                var index = 195;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByColorComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same flag pattern, on index 196.
    /// </summary>
    public bool isMatchedByNeighbours {
        get { return HasComponent(196); }
        set {
            if (value != isMatchedByNeighbours) {
                var index = 196;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByNeighboursComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same flag pattern, on index 197.
    /// </summary>
    public bool isMatchedByNone {
        get { return HasComponent(197); }
        set {
            if (value != isMatchedByNone) {
                var index = 197;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByNoneComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Five MatchedBy flags use separate indices (194 to 198), and each setter touches only its own
    /// index, so setting one does not clear the others.
    /// </summary>
    public bool isMatchedBySource {
        get { return HasComponent(198); }
        set {
            if (value != isMatchedBySource) {
                var index = 198;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedBySourceComponent;
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
