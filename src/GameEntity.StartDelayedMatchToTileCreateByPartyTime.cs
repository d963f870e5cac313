/*
 * Gives GameEntity typed access to a run of components, each kept at a fixed integer index in the
 * entity's component array. Data components share one shape: a getter and a has-check read the
 * slot, Add fills a pooled instance and attaches it, Replace does the same through
 * ReplaceComponent, and Remove detaches it. Flag components carry no data and are toggled through
 * a bool property. Listener components hold a list of callbacks that the single-listener helpers
 * change in place and then set again through Replace, so the entity reports a change whenever the
 * list changes.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using TelleFen;

public sealed partial class GameEntity : Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    /// <summary>
    /// Takes an instance from the pool for index 295, or a new one, fills every field, and attaches
    /// it. Entitas refuses to add a component the entity already has, so callers that may run more
    /// than once should use ReplaceStartDelayedMatch. The source is stored as a reference to that
    /// entity.
    /// </summary>
    public void AddStartDelayedMatch(GameEntity newSource, bool newDestroySourceTile, bool newRemoveDetachableFromAllTilesAffected, bool newFindSecondaryMatches, bool newIgnoreMatchesCount, float newDelay, bool newTriggerNearbyMatches, TileDamageConfigData.DamageBySourceConfigData newDamageBySourceConfig) {
        // The index here must match the one passed to AddComponent below and the one the getter
        // reads, because CreateComponent casts whatever sits in that index's pool to
        // StartDelayedMatchComponent.
        var component = CreateComponent<StartDelayedMatchComponent>(295);
        // A pooled instance still holds the values from its last use, so every field is assigned
        // here, even the ones a caller might see as defaults.
        component.source = newSource;
        component.destroySourceTile = newDestroySourceTile;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        component.findSecondaryMatches = newFindSecondaryMatches;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.delay = newDelay;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.damageBySourceConfig = newDamageBySourceConfig;
        AddComponent(295, component);
    }

    /// <summary>
    /// Works whether or not the component is present. If it is absent, Entitas adds the new
    /// instance. If it is present, the new instance takes its place and the old one goes back to
    /// the pool. Either way a change is reported.
    /// </summary>
    public void ReplaceStartDelayedMatch(GameEntity newSource, bool newDestroySourceTile, bool newRemoveDetachableFromAllTilesAffected, bool newFindSecondaryMatches, bool newIgnoreMatchesCount, float newDelay, bool newTriggerNearbyMatches, TileDamageConfigData.DamageBySourceConfigData newDamageBySourceConfig) {
        var component = CreateComponent<StartDelayedMatchComponent>(295);
        component.source = newSource;
        component.destroySourceTile = newDestroySourceTile;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        component.findSecondaryMatches = newFindSecondaryMatches;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.delay = newDelay;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.damageBySourceConfig = newDamageBySourceConfig;
        ReplaceComponent(295, component);
    }

    /// <summary>
    /// Entitas raises an error when the entity has no component at this index, so check for the
    /// component first if it may already be gone.
    /// </summary>
    public void RemoveStartDelayedMatch() {
        RemoveComponent(295);
    }

    /// <summary>
    /// Casts the slot at index 296. Reading it on an entity without the component raises an error,
    /// so guard with hasStartMatch.
    /// </summary>
    public StartMatchComponent startMatch { get { return (StartMatchComponent)GetComponent(296); } }
    public bool hasStartMatch { get { return HasComponent(296); } }

    /// <summary>
    /// Carries the same match settings as AddStartDelayedMatch without the delay value, and follows
    /// the same rule that the component must not already be present.
    /// </summary>
    public void AddStartMatch(GameEntity newSource, bool newDestroySourceTile, bool newRemoveDetachableFromAllTilesAffected, bool newFindSecondaryMatches, bool newIgnoreMatchesCount, bool newTriggerNearbyMatches, TileDamageConfigData.DamageBySourceConfigData newDamageBySourceConfig) {
        var component = CreateComponent<StartMatchComponent>(296);
        component.source = newSource;
        component.destroySourceTile = newDestroySourceTile;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        component.findSecondaryMatches = newFindSecondaryMatches;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.damageBySourceConfig = newDamageBySourceConfig;
        AddComponent(296, component);
    }

    /// <summary>
    /// Use this in place of AddStartMatch when the entity may already carry a StartMatch, because
    /// Add would fail in that case.
    /// </summary>
    public void ReplaceStartMatch(GameEntity newSource, bool newDestroySourceTile, bool newRemoveDetachableFromAllTilesAffected, bool newFindSecondaryMatches, bool newIgnoreMatchesCount, bool newTriggerNearbyMatches, TileDamageConfigData.DamageBySourceConfigData newDamageBySourceConfig) {
        var component = CreateComponent<StartMatchComponent>(296);
        component.source = newSource;
        component.destroySourceTile = newDestroySourceTile;
        component.removeDetachableFromAllTilesAffected = newRemoveDetachableFromAllTilesAffected;
        component.findSecondaryMatches = newFindSecondaryMatches;
        component.ignoreMatchesCount = newIgnoreMatchesCount;
        component.triggerNearbyMatches = newTriggerNearbyMatches;
        component.damageBySourceConfig = newDamageBySourceConfig;
        ReplaceComponent(296, component);
    }

    public void RemoveStartMatch() {
        RemoveComponent(296);
    }

    /// <summary>
    /// The flag is present exactly when index 297 is occupied. The setter attaches or detaches a
    /// component that carries no fields.
    /// </summary>
    public bool isSwitchBoard {
        get { return HasComponent(297); }
        set {
            // Setting the flag to its current value does nothing. This avoids an Add on an entity
            // that already has the flag, or a Remove on one that lacks it, and Entitas treats
            // either one as an error.
            if (value != isSwitchBoard) {
                var index = 297;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance. When the pool is empty it attaches the shared
                    // switchBoardComponent instance. That is enough because the flag has no
                    // fields, so any number of entities can hold the same object.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : switchBoardComponent;

                    AddComponent(index, component);
                } else {
                    // Removal puts the instance back in the pool for index 297, so a later true
                    // can pop it instead of falling back to the shared one.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The @ is required because switch is a C# keyword; callers write entity.@switch to reach this
    /// property.
    /// </summary>
    public SwitchComponent @switch { get { return (SwitchComponent)GetComponent(298); } }
    public bool hasSwitch { get { return HasComponent(298); } }

    /// <summary>
    /// The target tile id, amplitude, time and delay are stored exactly as given. Nothing here
    /// checks ranges, so zero or negative times and delays pass through unchanged to whatever reads
    /// them.
    /// </summary>
    public void AddSwitch(string newChangeToTile, float newAmplitude, float newTime, float newDelay) {
        var component = CreateComponent<SwitchComponent>(298);
        component.changeToTile = newChangeToTile;
        component.amplitude = newAmplitude;
        component.time = newTime;
        component.delay = newDelay;
        AddComponent(298, component);
    }

    public void ReplaceSwitch(string newChangeToTile, float newAmplitude, float newTime, float newDelay) {
        var component = CreateComponent<SwitchComponent>(298);
        component.changeToTile = newChangeToTile;
        component.amplitude = newAmplitude;
        component.time = newTime;
        component.delay = newDelay;
        ReplaceComponent(298, component);
    }

    public void RemoveSwitch() {
        RemoveComponent(298);
    }

    public SwitchListenerComponent switchListener { get { return (SwitchListenerComponent)GetComponent(390); } }
    public bool hasSwitchListener { get { return HasComponent(390); } }

    /// <summary>
    /// Stores the list reference itself, not a copy, so later changes to the caller's list are
    /// visible through switchListener.value.
    /// </summary>
    public void AddSwitchListener(List<ISwitchListener> newValue) {
        var component = CreateComponent<SwitchListenerComponent>(390);
        component.value = newValue;
        AddComponent(390, component);
    }

    public void ReplaceSwitchListener(List<ISwitchListener> newValue) {
        var component = CreateComponent<SwitchListenerComponent>(390);
        component.value = newValue;
        ReplaceComponent(390, component);
    }

    public void RemoveSwitchListener() {
        RemoveComponent(390);
    }

    /// <summary>
    /// Reuses the current list when the component exists and otherwise starts a new one. List.Add
    /// keeps duplicates, so registering the same listener twice puts it in the list twice.
    /// </summary>
    public void AddSwitchListener(ISwitchListener value) {
        var listeners = hasSwitchListener
            ? switchListener.value
            : new List<ISwitchListener>();
        listeners.Add(value);
        // Changing the list alone reports nothing to the entity. Passing the same list back
        // through Replace is what raises the change.
        ReplaceSwitchListener(listeners);
    }

    /// <summary>
    /// Reading switchListener raises an error when the component is absent. List.Remove drops only
    /// the first matching entry and ignores a listener that isn't in the list. For example, with
    /// [a, a], removing a leaves [a], whose count is 1, so the component is replaced, not removed.
    /// </summary>
    public void RemoveSwitchListener(ISwitchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = switchListener.value;
        listeners.Remove(value);
        // With one listener left, removing it brings the count to 0 and the component is detached,
        // so hasSwitchListener turns false and the next single-listener add starts a new list.
        // When removeComponentWhenEmpty is false, the empty list stays attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSwitchListener();
        } else {
            ReplaceSwitchListener(listeners);
        }
    }

    public SwitchRemovedListenerComponent switchRemovedListener { get { return (SwitchRemovedListenerComponent)GetComponent(391); } }
    public bool hasSwitchRemovedListener { get { return HasComponent(391); } }

    /// <summary>
    /// Same list-holding component as the switch listeners, kept at its own index, 391. The list is
    /// stored by reference.
    /// </summary>
    public void AddSwitchRemovedListener(List<ISwitchRemovedListener> newValue) {
        var component = CreateComponent<SwitchRemovedListenerComponent>(391);
        component.value = newValue;
        AddComponent(391, component);
    }

    public void ReplaceSwitchRemovedListener(List<ISwitchRemovedListener> newValue) {
        var component = CreateComponent<SwitchRemovedListenerComponent>(391);
        component.value = newValue;
        ReplaceComponent(391, component);
    }

    public void RemoveSwitchRemovedListener() {
        RemoveComponent(391);
    }

    /// <summary>
    /// Same in-place add as AddSwitchListener(ISwitchListener): the list is reused or created,
    /// duplicates are kept, and Replace reports the change.
    /// </summary>
    public void AddSwitchRemovedListener(ISwitchRemovedListener value) {
        var listeners = hasSwitchRemovedListener
            ? switchRemovedListener.value
            : new List<ISwitchRemovedListener>();
        listeners.Add(value);
        ReplaceSwitchRemovedListener(listeners);
    }

    /// <summary>
    /// Fails when no SwitchRemovedListener component is attached. Removes one matching entry, then
    /// detaches the component or replaces it depending on the count left and
    /// removeComponentWhenEmpty.
    /// </summary>
    public void RemoveSwitchRemovedListener(ISwitchRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = switchRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSwitchRemovedListener();
        } else {
            ReplaceSwitchRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Same toggle as isSwitchBoard, at index 299, falling back to the shared
    /// switchTargetReachedComponent when the pool is empty.
    /// </summary>
    public bool isSwitchTargetReached {
        get { return HasComponent(299); }
        set {
            if (value != isSwitchTargetReached) {
                var index = 299;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : switchTargetReachedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same toggle at index 300, with syncComponent as the shared fallback instance.
    /// </summary>
    public bool isSync {
        get { return HasComponent(300); }
        set {
            if (value != isSync) {
                var index = 300;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : syncComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public SyncRemovedListenerComponent syncRemovedListener { get { return (SyncRemovedListenerComponent)GetComponent(392); } }
    public bool hasSyncRemovedListener { get { return HasComponent(392); } }

    /// <summary>
    /// Holds the callbacks list for index 392. The list is stored by reference, so the helpers
    /// below can change it in place.
    /// </summary>
    public void AddSyncRemovedListener(List<ISyncRemovedListener> newValue) {
        var component = CreateComponent<SyncRemovedListenerComponent>(392);
        component.value = newValue;
        AddComponent(392, component);
    }

    public void ReplaceSyncRemovedListener(List<ISyncRemovedListener> newValue) {
        var component = CreateComponent<SyncRemovedListenerComponent>(392);
        component.value = newValue;
        ReplaceComponent(392, component);
    }

    public void RemoveSyncRemovedListener() {
        RemoveComponent(392);
    }

    /// <summary>
    /// Reuses or creates the list, appends the listener (duplicates kept), and reports the change
    /// through Replace.
    /// </summary>
    public void AddSyncRemovedListener(ISyncRemovedListener value) {
        var listeners = hasSyncRemovedListener
            ? syncRemovedListener.value
            : new List<ISyncRemovedListener>();
        listeners.Add(value);
        ReplaceSyncRemovedListener(listeners);
    }

    /// <summary>
    /// Fails when the component is absent. Removing the last entry detaches the component unless
    /// removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveSyncRemovedListener(ISyncRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = syncRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSyncRemovedListener();
        } else {
            ReplaceSyncRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Holds a reference to another entity. Nothing here checks that it is non-null.
    /// </summary>
    public TargetCellComponent targetCell { get { return (TargetCellComponent)GetComponent(301); } }
    public bool hasTargetCell { get { return HasComponent(301); } }

    public void AddTargetCell(GameEntity newValue) {
        var component = CreateComponent<TargetCellComponent>(301);
        component.value = newValue;
        AddComponent(301, component);
    }

    public void ReplaceTargetCell(GameEntity newValue) {
        var component = CreateComponent<TargetCellComponent>(301);
        component.value = newValue;
        ReplaceComponent(301, component);
    }

    public void RemoveTargetCell() {
        RemoveComponent(301);
    }

    public TargetComponent target { get { return (TargetComponent)GetComponent(302); } }
    public bool hasTarget { get { return HasComponent(302); } }

    /// <summary>
    /// Vector3 is a struct, so the position is copied into the component and later changes to the
    /// caller's vector don't reach it. The detector offset is stored with no range check.
    /// </summary>
    public void AddTarget(Vector3 newTargetPosition, float newDetectorOffset) {
        var component = CreateComponent<TargetComponent>(302);
        component.targetPosition = newTargetPosition;
        component.detectorOffset = newDetectorOffset;
        AddComponent(302, component);
    }

    public void ReplaceTarget(Vector3 newTargetPosition, float newDetectorOffset) {
        var component = CreateComponent<TargetComponent>(302);
        component.targetPosition = newTargetPosition;
        component.detectorOffset = newDetectorOffset;
        ReplaceComponent(302, component);
    }

    public void RemoveTarget() {
        RemoveComponent(302);
    }

    /// <summary>
    /// Same toggle at index 303, falling back to the shared targetReachedComponent.
    /// </summary>
    public bool isTargetReached {
        get { return HasComponent(303); }
        set {
            if (value != isTargetReached) {
                var index = 303;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : targetReachedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TileAttachComponent tileAttach { get { return (TileAttachComponent)GetComponent(305); } }
    public bool hasTileAttach { get { return HasComponent(305); } }

    /// <summary>
    /// Pairs a tile entity with a cell entity in one component. Both are stored as references and
    /// neither is checked for null.
    /// </summary>
    public void AddTileAttach(GameEntity newTileEntity, GameEntity newCellEntity) {
        var component = CreateComponent<TileAttachComponent>(305);
        component.tileEntity = newTileEntity;
        component.cellEntity = newCellEntity;
        AddComponent(305, component);
    }

    public void ReplaceTileAttach(GameEntity newTileEntity, GameEntity newCellEntity) {
        var component = CreateComponent<TileAttachComponent>(305);
        component.tileEntity = newTileEntity;
        component.cellEntity = newCellEntity;
        ReplaceComponent(305, component);
    }

    public void RemoveTileAttach() {
        RemoveComponent(305);
    }

    /// <summary>
    /// Same toggle at index 306, with tileChangeColorComponent as the shared fallback.
    /// </summary>
    public bool isTileChangeColor {
        get { return HasComponent(306); }
        set {
            if (value != isTileChangeColor) {
                var index = 306;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileChangeColorComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same toggle at index 307, with tileChangeComponent as the shared fallback.
    /// </summary>
    public bool isTileChange {
        get { return HasComponent(307); }
        set {
            if (value != isTileChange) {
                var index = 307;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileChangeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Same toggle at index 308, with tileChangeDirectionComponent as the shared fallback.
    /// </summary>
    public bool isTileChangeDirection {
        get { return HasComponent(308); }
        set {
            if (value != isTileChangeDirection) {
                var index = 308;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileChangeDirectionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TileCollectComponent tileCollect { get { return (TileCollectComponent)GetComponent(309); } }
    public bool hasTileCollect { get { return HasComponent(309); } }

    /// <summary>
    /// Records which tile entity goes to which collector entity, along with the perfectCollect
    /// flag. It follows the usual rule that Add fails if the component is already attached.
    /// </summary>
    public void AddTileCollect(GameEntity newTileEntity, GameEntity newCollectorEntity, bool newPerfectCollect) {
        var component = CreateComponent<TileCollectComponent>(309);
        component.tileEntity = newTileEntity;
        component.collectorEntity = newCollectorEntity;
        component.perfectCollect = newPerfectCollect;
        AddComponent(309, component);
    }

    public void ReplaceTileCollect(GameEntity newTileEntity, GameEntity newCollectorEntity, bool newPerfectCollect) {
        var component = CreateComponent<TileCollectComponent>(309);
        component.tileEntity = newTileEntity;
        component.collectorEntity = newCollectorEntity;
        component.perfectCollect = newPerfectCollect;
        ReplaceComponent(309, component);
    }

    public void RemoveTileCollect() {
        RemoveComponent(309);
    }

    public TileCollectListenerComponent tileCollectListener { get { return (TileCollectListenerComponent)GetComponent(393); } }
    public bool hasTileCollectListener { get { return HasComponent(393); } }

    public void AddTileCollectListener(List<ITileCollectListener> newValue) {
        var component = CreateComponent<TileCollectListenerComponent>(393);
        component.value = newValue;
        AddComponent(393, component);
    }

    public void ReplaceTileCollectListener(List<ITileCollectListener> newValue) {
        var component = CreateComponent<TileCollectListenerComponent>(393);
        component.value = newValue;
        ReplaceComponent(393, component);
    }

    public void RemoveTileCollectListener() {
        RemoveComponent(393);
    }

    public void AddTileCollectListener(ITileCollectListener value) {
        var listeners = hasTileCollectListener
            ? tileCollectListener.value
            : new List<ITileCollectListener>();
        listeners.Add(value);
        ReplaceTileCollectListener(listeners);
    }

    public void RemoveTileCollectListener(ITileCollectListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tileCollectListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTileCollectListener();
        } else {
            ReplaceTileCollectListener(listeners);
        }
    }

    /// <summary>
    /// The type name lacks the Component suffix, yet it sits at index 310 and is added, replaced
    /// and removed like every other data component here.
    /// </summary>
    public TileCollectorData tileCollectorData { get { return (TileCollectorData)GetComponent(310); } }
    public bool hasTileCollectorData { get { return HasComponent(310); } }

    /// <summary>
    /// All four type and color lists are stored by reference, so the component shares them with the
    /// caller. Points is an int with no range check, so zero or negative values are kept as given.
    /// </summary>
    public void AddTileCollectorData(List<TileType> newDefaultTileTypes, List<TileColor> newDefaultTileColors, List<TileType> newDoublePointTileTypes, List<TileColor> newDoublePointTileColors, int newPoints, bool newIsTileDestroyer, TileCollectorAnimationData newAnimationData, string newResourcePath, string newId) {
        var component = CreateComponent<TileCollectorData>(310);
        component.defaultTileTypes = newDefaultTileTypes;
        component.defaultTileColors = newDefaultTileColors;
        component.doublePointTileTypes = newDoublePointTileTypes;
        component.doublePointTileColors = newDoublePointTileColors;
        component.points = newPoints;
        component.isTileDestroyer = newIsTileDestroyer;
        component.animationData = newAnimationData;
        component.resourcePath = newResourcePath;
        component.id = newId;
        AddComponent(310, component);
    }

    public void ReplaceTileCollectorData(List<TileType> newDefaultTileTypes, List<TileColor> newDefaultTileColors, List<TileType> newDoublePointTileTypes, List<TileColor> newDoublePointTileColors, int newPoints, bool newIsTileDestroyer, TileCollectorAnimationData newAnimationData, string newResourcePath, string newId) {
        var component = CreateComponent<TileCollectorData>(310);
        component.defaultTileTypes = newDefaultTileTypes;
        component.defaultTileColors = newDefaultTileColors;
        component.doublePointTileTypes = newDoublePointTileTypes;
        component.doublePointTileColors = newDoublePointTileColors;
        component.points = newPoints;
        component.isTileDestroyer = newIsTileDestroyer;
        component.animationData = newAnimationData;
        component.resourcePath = newResourcePath;
        component.id = newId;
        ReplaceComponent(310, component);
    }

    public void RemoveTileCollectorData() {
        RemoveComponent(310);
    }

    public TileCollectorZoneDataComponent tileCollectorZoneData { get { return (TileCollectorZoneDataComponent)GetComponent(394); } }
    public bool hasTileCollectorZoneData { get { return HasComponent(394); } }

    /// <summary>
    /// Wraps a single TileCollectorZoneData value at index 394.
    /// </summary>
    public void AddTileCollectorZoneData(TileCollectorZoneData newValue) {
        var component = CreateComponent<TileCollectorZoneDataComponent>(394);
        component.value = newValue;
        AddComponent(394, component);
    }

    public void ReplaceTileCollectorZoneData(TileCollectorZoneData newValue) {
        var component = CreateComponent<TileCollectorZoneDataComponent>(394);
        component.value = newValue;
        ReplaceComponent(394, component);
    }

    public void RemoveTileCollectorZoneData() {
        RemoveComponent(394);
    }

    /// <summary>
    /// Same toggle at index 311, with tileCollectorZoneShowComponent as the shared fallback.
    /// </summary>
    public bool isTileCollectorZoneShow {
        get { return HasComponent(311); }
        set {
            if (value != isTileCollectorZoneShow) {
                var index = 311;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileCollectorZoneShowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TileCollectorZoneShowListenerComponent tileCollectorZoneShowListener { get { return (TileCollectorZoneShowListenerComponent)GetComponent(395); } }
    public bool hasTileCollectorZoneShowListener { get { return HasComponent(395); } }

    /// <summary>
    /// Callbacks list at index 395, stored by reference so the helpers below can change it in
    /// place.
    /// </summary>
    public void AddTileCollectorZoneShowListener(List<ITileCollectorZoneShowListener> newValue) {
        var component = CreateComponent<TileCollectorZoneShowListenerComponent>(395);
        component.value = newValue;
        AddComponent(395, component);
    }

    public void ReplaceTileCollectorZoneShowListener(List<ITileCollectorZoneShowListener> newValue) {
        var component = CreateComponent<TileCollectorZoneShowListenerComponent>(395);
        component.value = newValue;
        ReplaceComponent(395, component);
    }

    public void RemoveTileCollectorZoneShowListener() {
        RemoveComponent(395);
    }

    /// <summary>
    /// Reuses or creates the list, appends the listener (duplicates kept), then replaces the
    /// component so the change is reported.
    /// </summary>
    public void AddTileCollectorZoneShowListener(ITileCollectorZoneShowListener value) {
        var listeners = hasTileCollectorZoneShowListener
            ? tileCollectorZoneShowListener.value
            : new List<ITileCollectorZoneShowListener>();
        listeners.Add(value);
        ReplaceTileCollectorZoneShowListener(listeners);
    }

    /// <summary>
    /// Fails when the component is absent. List.Remove takes out the first match only, and an empty
    /// list detaches the component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveTileCollectorZoneShowListener(ITileCollectorZoneShowListener value, bool removeComponentWhenEmpty = true) {
        var listeners = tileCollectorZoneShowListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveTileCollectorZoneShowListener();
        } else {
            ReplaceTileCollectorZoneShowListener(listeners);
        }
    }

    public TileComponent tile { get { return (TileComponent)GetComponent(312); } }
    public bool hasTile { get { return HasComponent(312); } }

    /// <summary>
    /// The id, type, color, velocity modifier and the effect and sound configs are written
    /// together, so a pooled instance never keeps a stale value from its last owner.
    /// </summary>
    public void AddTile(string newId, TileType newType, TileColor newColor, float newVelocityModifier, TileEffectConfigData newEffectConfig, TileSoundConfigData newSoundConfig) {
        var component = CreateComponent<TileComponent>(312);
        component.id = newId;
        component.type = newType;
        component.color = newColor;
        component.velocityModifier = newVelocityModifier;
        component.effectConfig = newEffectConfig;
        component.soundConfig = newSoundConfig;
        AddComponent(312, component);
    }

    public void ReplaceTile(string newId, TileType newType, TileColor newColor, float newVelocityModifier, TileEffectConfigData newEffectConfig, TileSoundConfigData newSoundConfig) {
        var component = CreateComponent<TileComponent>(312);
        component.id = newId;
        component.type = newType;
        component.color = newColor;
        component.velocityModifier = newVelocityModifier;
        component.effectConfig = newEffectConfig;
        component.soundConfig = newSoundConfig;
        ReplaceComponent(312, component);
    }

    public void RemoveTile() {
        RemoveComponent(312);
    }

    public TileCreateByBoosterComponent tileCreateByBooster { get { return (TileCreateByBoosterComponent)GetComponent(313); } }
    public bool hasTileCreateByBooster { get { return HasComponent(313); } }

    /// <summary>
    /// Carries what is needed to create a tile by booster: tile id, target cell entity, layer
    /// config id and board id. None of them is checked for null or empty.
    /// </summary>
    public void AddTileCreateByBooster(string newTileId, GameEntity newCellEntity, string newLayerConfigId, string newBoardId) {
        var component = CreateComponent<TileCreateByBoosterComponent>(313);
        component.tileId = newTileId;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        component.boardId = newBoardId;
        AddComponent(313, component);
    }

    public void ReplaceTileCreateByBooster(string newTileId, GameEntity newCellEntity, string newLayerConfigId, string newBoardId) {
        var component = CreateComponent<TileCreateByBoosterComponent>(313);
        component.tileId = newTileId;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        component.boardId = newBoardId;
        ReplaceComponent(313, component);
    }

    public void RemoveTileCreateByBooster() {
        RemoveComponent(313);
    }

    public TileCreateByCellComponent tileCreateByCell { get { return (TileCreateByCellComponent)GetComponent(314); } }
    public bool hasTileCreateByCell { get { return HasComponent(314); } }

    /// <summary>
    /// Same data as the booster variant plus a list of colors, which is stored by reference and may
    /// be null, since nothing here checks it.
    /// </summary>
    public void AddTileCreateByCell(string newTileId, GameEntity newCellEntity, string newLayerConfigId, string newBoardId, List<TileColor> newMulticolorData) {
        var component = CreateComponent<TileCreateByCellComponent>(314);
        component.tileId = newTileId;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        component.boardId = newBoardId;
        component.multicolorData = newMulticolorData;
        AddComponent(314, component);
    }

    public void ReplaceTileCreateByCell(string newTileId, GameEntity newCellEntity, string newLayerConfigId, string newBoardId, List<TileColor> newMulticolorData) {
        var component = CreateComponent<TileCreateByCellComponent>(314);
        component.tileId = newTileId;
        component.cellEntity = newCellEntity;
        component.layerConfigId = newLayerConfigId;
        component.boardId = newBoardId;
        component.multicolorData = newMulticolorData;
        ReplaceComponent(314, component);
    }

    public void RemoveTileCreateByCell() {
        RemoveComponent(314);
    }

    public TileCreateByPartyTimeComponent tileCreateByPartyTime { get { return (TileCreateByPartyTimeComponent)GetComponent(315); } }
    public bool hasTileCreateByPartyTime { get { return HasComponent(315); } }

    /// <summary>
    /// Stores the tile id, a world position (a copied Vector3) and a delay at index 315. The delay
    /// has no range check.
    /// </summary>
    public void AddTileCreateByPartyTime(string newTileId, Vector3 newPosition, float newDelay) {
        var component = CreateComponent<TileCreateByPartyTimeComponent>(315);
        component.tileId = newTileId;
        component.position = newPosition;
        component.delay = newDelay;
        AddComponent(315, component);
    }
}
