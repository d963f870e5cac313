public partial class GameEntity {

    /// <summary>
    /// Builds the component through CreateComponent at the TileCreateByPartyTime slot, then fills
    /// all three fields before handing it to ReplaceComponent. The component never sits on the
    /// entity half-filled. ReplaceComponent is used, so this is the call to make when the entity
    /// may already carry the component. Nothing is checked: a null tileId or a negative delay is
    /// stored as given. The Vector3 is a struct, so the position is copied and later changes to the
    /// caller's variable do not reach the component.
    /// </summary>
    public void ReplaceTileCreateByPartyTime(string newTileId, UnityEngine.Vector3 newPosition, float newDelay) {
        const int index = GameComponentsLookup.TileCreateByPartyTime;
        var component = CreateComponent<TelleFen.TileCreateByPartyTimeComponent>(index);
        component.tileId = newTileId;
        component.position = newPosition;
        component.delay = newDelay;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Takes off the TileCreateByPartyTime component by its lookup index. The entity's other tile
    /// components are left untouched.
    /// </summary>
    public void RemoveTileCreateByPartyTime() {
        RemoveComponent(GameComponentsLookup.TileCreateByPartyTime);
    }

    /// <summary>
    /// Casts whatever GetComponent returns for this index. Check hasTileCreateByShooter first
    /// instead of relying on this getter to report absence.
    /// </summary>
    public TelleFen.TileCreateByShooterComponent tileCreateByShooter { get { return (TelleFen.TileCreateByShooterComponent)GetComponent(GameComponentsLookup.TileCreateByShooter); } }
    public bool hasTileCreateByShooter { get { return HasComponent(GameComponentsLookup.TileCreateByShooter); } }

    /// <summary>
    /// Stores the shooter as a reference to another GameEntity, not a copy. The component therefore
    /// points at a live entity whose own components can change after this call. Use the Replace
    /// variant when the entity may already hold this component.
    /// </summary>
    public void AddTileCreateByShooter(string newTileId, GameEntity newShooterEntity) {
        const int index = GameComponentsLookup.TileCreateByShooter;
        var component = CreateComponent<TelleFen.TileCreateByShooterComponent>(index);
        component.tileId = newTileId;
        component.shooterEntity = newShooterEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same field order and filling as the Add variant. The difference is that it finishes with
    /// ReplaceComponent, so it can overwrite an existing TileCreateByShooter with a new tile id and
    /// shooter.
    /// </summary>
    public void ReplaceTileCreateByShooter(string newTileId, GameEntity newShooterEntity) {
        const int index = GameComponentsLookup.TileCreateByShooter;
        var component = CreateComponent<TelleFen.TileCreateByShooterComponent>(index);
        component.tileId = newTileId;
        component.shooterEntity = newShooterEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTileCreateByShooter() {
        RemoveComponent(GameComponentsLookup.TileCreateByShooter);
    }

    /// <summary>
    /// Typed access to the damage record. It holds both the target tile entity and an integer
    /// amount.
    /// </summary>
    public TelleFen.TileDamageComponent tileDamage { get { return (TelleFen.TileDamageComponent)GetComponent(GameComponentsLookup.TileDamage); } }
    public bool hasTileDamage { get { return HasComponent(GameComponentsLookup.TileDamage); } }

    /// <summary>
    /// Pairs a target tile entity with an int damage value. There is no range check, so zero or
    /// negative damage is stored exactly as passed.
    /// </summary>
    public void AddTileDamage(GameEntity newTile, int newDamage) {
        const int index = GameComponentsLookup.TileDamage;
        var component = CreateComponent<TelleFen.TileDamageComponent>(index);
        component.tile = newTile;
        component.damage = newDamage;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites both the tile and the damage together. To change only the amount, pass the
    /// current tile back in from tileDamage.tile.
    /// </summary>
    public void ReplaceTileDamage(GameEntity newTile, int newDamage) {
        const int index = GameComponentsLookup.TileDamage;
        var component = CreateComponent<TelleFen.TileDamageComponent>(index);
        component.tile = newTile;
        component.damage = newDamage;
        ReplaceComponent(index, component);
    }

    public void RemoveTileDamage() {
        RemoveComponent(GameComponentsLookup.TileDamage);
    }

    public TelleFen.TileDestroyComponent tileDestroy { get { return (TelleFen.TileDestroyComponent)GetComponent(GameComponentsLookup.TileDestroy); } }
    public bool hasTileDestroy { get { return HasComponent(GameComponentsLookup.TileDestroy); } }

    /// <summary>
    /// Records which tile entity is to be destroyed, plus a withEffect flag. Both are written
    /// before AddComponent, so anything reacting to the add sees the complete pair.
    /// </summary>
    public void AddTileDestroy(GameEntity newTileEntity, bool newWithEffect) {
        const int index = GameComponentsLookup.TileDestroy;
        var component = CreateComponent<TelleFen.TileDestroyComponent>(index);
        component.tileEntity = newTileEntity;
        component.withEffect = newWithEffect;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both fields at once. Changing only withEffect still needs the existing tileEntity
    /// passed back in.
    /// </summary>
    public void ReplaceTileDestroy(GameEntity newTileEntity, bool newWithEffect) {
        const int index = GameComponentsLookup.TileDestroy;
        var component = CreateComponent<TelleFen.TileDestroyComponent>(index);
        component.tileEntity = newTileEntity;
        component.withEffect = newWithEffect;
        ReplaceComponent(index, component);
    }

    public void RemoveTileDestroy() {
        RemoveComponent(GameComponentsLookup.TileDestroy);
    }

    /// <summary>
    /// Holds a List of ITileDestroyListener rather than a single listener. Several observers can
    /// share this one component slot on an entity.
    /// </summary>
    public TileDestroyListenerComponent tileDestroyListener { get { return (TileDestroyListenerComponent)GetComponent(GameComponentsLookup.TileDestroyListener); } }
    public bool hasTileDestroyListener { get { return HasComponent(GameComponentsLookup.TileDestroyListener); } }

    /// <summary>
    /// Stores the given list by reference, without copying it. Later edits to the caller's list
    /// change the component's contents without going through AddComponent or ReplaceComponent.
    /// Passing null stores null, and the single-listener overloads would then fail when they call
    /// Add or Remove on it.
    /// </summary>
    public void AddTileDestroyListener(System.Collections.Generic.List<ITileDestroyListener> newValue) {
        const int index = GameComponentsLookup.TileDestroyListener;
        var component = CreateComponent<TileDestroyListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a whole new listener list. The single-listener helpers below also call this with
    /// the same list instance after editing it, so each edit goes through the replace path.
    /// </summary>
    public void ReplaceTileDestroyListener(System.Collections.Generic.List<ITileDestroyListener> newValue) {
        const int index = GameComponentsLookup.TileDestroyListener;
        var component = CreateComponent<TileDestroyListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole listener component and every listener in it at once. The overload taking a
    /// value removes just one listener.
    /// </summary>
    public void RemoveTileDestroyListener() {
        RemoveComponent(GameComponentsLookup.TileDestroyListener);
    }

    /// <summary>
    /// Reuses the list already on the entity when the component exists, otherwise starts a new
    /// empty one. For example, with no component yet, adding listener A creates [A] and
    /// ReplaceTileDestroyListener attaches it. A second call with B appends to that same list,
    /// giving [A, B].
    /// </summary>
    public void AddTileDestroyListener(ITileDestroyListener value) {
        var list = hasTileDestroyListener
            ? tileDestroyListener.value
            : new System.Collections.Generic.List<ITileDestroyListener>();
        // List.Add does not check for duplicates. Adding the same listener twice stores it twice.
        list.Add(value);
        // Replaces with the list just read from the component, same instance or not. This routes
        // every single-listener change through ReplaceComponent instead of leaving it as a silent
        // in-place edit.
        ReplaceTileDestroyListener(list);
    }

    /// <summary>
    /// Reads tileDestroyListener.value directly without checking hasTileDestroyListener, so the
    /// component has to be present before calling this. The default removeComponentWhenEmpty of
    /// true means removing the last listener also removes the component.
    /// </summary>
    public void RemoveTileDestroyListener(ITileDestroyListener value, bool removeComponentWhenEmpty = true) {
        var list = tileDestroyListener.value;
        // List.Remove drops only the first matching entry, and does nothing if the value is
        // absent. In both cases control still falls through to the count check below.
        list.Remove(value);
        // Example: the list is [A]. Removing A leaves a count of 0, so with the default flag the
        // component is removed. The list is [A, A]: removing A leaves [A], so the component is
        // replaced and kept.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveTileDestroyListener();
        } else {
            // Also reached when removeComponentWhenEmpty is false. In that case an empty list
            // stays attached as a component.
            ReplaceTileDestroyListener(list);
        }
    }

    public TelleFen.TileDetachComponent tileDetach { get { return (TelleFen.TileDetachComponent)GetComponent(GameComponentsLookup.TileDetach); } }
    public bool hasTileDetach { get { return HasComponent(GameComponentsLookup.TileDetach); } }

    /// <summary>
    /// Stores a single reference to another entity in the TileDetach component. The field is named
    /// entity, not tileEntity.
    /// </summary>
    public void AddTileDetach(GameEntity newEntity) {
        const int index = GameComponentsLookup.TileDetach;
        var component = CreateComponent<TelleFen.TileDetachComponent>(index);
        component.entity = newEntity;
        AddComponent(index, component);
    }

    public void ReplaceTileDetach(GameEntity newEntity) {
        const int index = GameComponentsLookup.TileDetach;
        var component = CreateComponent<TelleFen.TileDetachComponent>(index);
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTileDetach() {
        RemoveComponent(GameComponentsLookup.TileDetach);
    }

    /// <summary>
    /// Exposes both the direction currently in force and the list of available directions.
    /// </summary>
    public TelleFen.TileDirectionalDirectionComponent tileDirectionalDirection { get { return (TelleFen.TileDirectionalDirectionComponent)GetComponent(GameComponentsLookup.TileDirectionalDirection); } }
    public bool hasTileDirectionalDirection { get { return HasComponent(GameComponentsLookup.TileDirectionalDirection); } }

    /// <summary>
    /// Stores currentDirection and the directions list side by side. Nothing checks that
    /// currentDirection appears in the list. The list is kept by reference, so later edits by the
    /// caller show up in the component.
    /// </summary>
    public void AddTileDirectionalDirection(TelleFen.DirectionData newCurrentDirection, System.Collections.Generic.List<TelleFen.DirectionData> newDirections) {
        const int index = GameComponentsLookup.TileDirectionalDirection;
        var component = CreateComponent<TelleFen.TileDirectionalDirectionComponent>(index);
        component.currentDirection = newCurrentDirection;
        component.directions = newDirections;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites both fields together. To advance currentDirection alone, pass the existing
    /// tileDirectionalDirection.directions back in.
    /// </summary>
    public void ReplaceTileDirectionalDirection(TelleFen.DirectionData newCurrentDirection, System.Collections.Generic.List<TelleFen.DirectionData> newDirections) {
        const int index = GameComponentsLookup.TileDirectionalDirection;
        var component = CreateComponent<TelleFen.TileDirectionalDirectionComponent>(index);
        component.currentDirection = newCurrentDirection;
        component.directions = newDirections;
        ReplaceComponent(index, component);
    }

    public void RemoveTileDirectionalDirection() {
        RemoveComponent(GameComponentsLookup.TileDirectionalDirection);
    }

    /// <summary>
    /// A flag property with no data of its own. Reading it reports whether the component is
    /// attached, and writing true or false attaches or removes it.
    /// </summary>
    public bool isTileDirectionalSpecialActions {
        get { return HasComponent(GameComponentsLookup.TileDirectionalSpecialActions); }
        set {
            // Setting the value the entity already has does nothing. So setting true twice never
            // calls AddComponent a second time, and setting false on an entity without the flag
            // never calls RemoveComponent.
            if (value != isTileDirectionalSpecialActions) {
                const int index = GameComponentsLookup.TileDirectionalSpecialActions;
                if (value) {
                    // Takes an instance from this index's component pool when one is there, so no
                    // new object is created.
                    var componentPool = GetComponentPool(index);
                    // Uses tileDirectionalSpecialActionsComponent as the instance to attach only
                    // when the pool is empty.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileDirectionalSpecialActionsComponent;

                    AddComponent(index, component);
                } else {
                    // Removing goes through RemoveComponent by index, just like the data
                    // components' Remove methods.
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.TileEffectDestinyComponent tileEffectDestiny { get { return (TelleFen.TileEffectDestinyComponent)GetComponent(GameComponentsLookup.TileEffectDestiny); } }
    public bool hasTileEffectDestiny { get { return HasComponent(GameComponentsLookup.TileEffectDestiny); } }

    /// <summary>
    /// Stores one Vector3 in the field named destiny. Being a struct, it is copied into the
    /// component.
    /// </summary>
    public void AddTileEffectDestiny(UnityEngine.Vector3 newDestiny) {
        const int index = GameComponentsLookup.TileEffectDestiny;
        var component = CreateComponent<TelleFen.TileEffectDestinyComponent>(index);
        component.destiny = newDestiny;
        AddComponent(index, component);
    }

    public void ReplaceTileEffectDestiny(UnityEngine.Vector3 newDestiny) {
        const int index = GameComponentsLookup.TileEffectDestiny;
        var component = CreateComponent<TelleFen.TileEffectDestinyComponent>(index);
        component.destiny = newDestiny;
        ReplaceComponent(index, component);
    }

    public void RemoveTileEffectDestiny() {
        RemoveComponent(GameComponentsLookup.TileEffectDestiny);
    }

    public TelleFen.TileFollowPathComponent tileFollowPath { get { return (TelleFen.TileFollowPathComponent)GetComponent(GameComponentsLookup.TileFollowPath); } }
    public bool hasTileFollowPath { get { return HasComponent(GameComponentsLookup.TileFollowPath); } }

    /// <summary>
    /// Links a tile entity to a FollowPathData value. The component is attached with both fields
    /// already set.
    /// </summary>
    public void AddTileFollowPath(GameEntity newTileEntity, TelleFen.FollowPathData newPath) {
        const int index = GameComponentsLookup.TileFollowPath;
        var component = CreateComponent<TelleFen.TileFollowPathComponent>(index);
        component.tileEntity = newTileEntity;
        component.path = newPath;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites both the tile entity and the path in one ReplaceComponent call.
    /// </summary>
    public void ReplaceTileFollowPath(GameEntity newTileEntity, TelleFen.FollowPathData newPath) {
        const int index = GameComponentsLookup.TileFollowPath;
        var component = CreateComponent<TelleFen.TileFollowPathComponent>(index);
        component.tileEntity = newTileEntity;
        component.path = newPath;
        ReplaceComponent(index, component);
    }

    public void RemoveTileFollowPath() {
        RemoveComponent(GameComponentsLookup.TileFollowPath);
    }

    public TelleFen.TileFollowPathFinishComponent tileFollowPathFinish { get { return (TelleFen.TileFollowPathFinishComponent)GetComponent(GameComponentsLookup.TileFollowPathFinish); } }
    public bool hasTileFollowPathFinish { get { return HasComponent(GameComponentsLookup.TileFollowPathFinish); } }

    /// <summary>
    /// Stores only the tile entity reference in the finish component.
    /// </summary>
    public void AddTileFollowPathFinish(GameEntity newTileEntity) {
        const int index = GameComponentsLookup.TileFollowPathFinish;
        var component = CreateComponent<TelleFen.TileFollowPathFinishComponent>(index);
        component.tileEntity = newTileEntity;
        AddComponent(index, component);
    }

    public void ReplaceTileFollowPathFinish(GameEntity newTileEntity) {
        const int index = GameComponentsLookup.TileFollowPathFinish;
        var component = CreateComponent<TelleFen.TileFollowPathFinishComponent>(index);
        component.tileEntity = newTileEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTileFollowPathFinish() {
        RemoveComponent(GameComponentsLookup.TileFollowPathFinish);
    }

    public TelleFen.TileIsolatedMatchedComponent tileIsolatedMatched { get { return (TelleFen.TileIsolatedMatchedComponent)GetComponent(GameComponentsLookup.TileIsolatedMatched); } }
    public bool hasTileIsolatedMatched { get { return HasComponent(GameComponentsLookup.TileIsolatedMatched); } }

    /// <summary>
    /// Fills five fields before AddComponent: the tile entity, soureTileId, the source position,
    /// the damage and the delay. The damage and delay are stored without range checks, and the id
    /// string may be null.
    /// </summary>
    public void AddTileIsolatedMatched(GameEntity newTileEntity, string newSoureTileId, UnityEngine.Vector3 newSourcePosition, int newDamage, float newDelay) {
        const int index = GameComponentsLookup.TileIsolatedMatched;
        var component = CreateComponent<TelleFen.TileIsolatedMatchedComponent>(index);
        component.tileEntity = newTileEntity;
        component.soureTileId = newSoureTileId;
        component.sourcePosition = newSourcePosition;
        component.damage = newDamage;
        component.delay = newDelay;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all five fields at once. Every value must be supplied again, even those that do not
    /// change.
    /// </summary>
    public void ReplaceTileIsolatedMatched(GameEntity newTileEntity, string newSoureTileId, UnityEngine.Vector3 newSourcePosition, int newDamage, float newDelay) {
        const int index = GameComponentsLookup.TileIsolatedMatched;
        var component = CreateComponent<TelleFen.TileIsolatedMatchedComponent>(index);
        component.tileEntity = newTileEntity;
        component.soureTileId = newSoureTileId;
        component.sourcePosition = newSourcePosition;
        component.damage = newDamage;
        component.delay = newDelay;
        ReplaceComponent(index, component);
    }

    public void RemoveTileIsolatedMatched() {
        RemoveComponent(GameComponentsLookup.TileIsolatedMatched);
    }

    /// <summary>
    /// Follows the same flag pattern as isTileDirectionalSpecialActions. The only change is that
    /// its fallback instance is tileLayerComponent when the pool is empty.
    /// </summary>
    public bool isTileLayer {
        get { return HasComponent(GameComponentsLookup.TileLayer); }
        set {
            if (value != isTileLayer) {
                const int index = GameComponentsLookup.TileLayer;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileLayerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.TileLayerListComponent tileLayerList { get { return (TelleFen.TileLayerListComponent)GetComponent(GameComponentsLookup.TileLayerList); } }
    public bool hasTileLayerList { get { return HasComponent(GameComponentsLookup.TileLayerList); } }

    /// <summary>
    /// Holds two separate lists of GameEntity, one for tile layers and one for cell layers. Both
    /// are stored by reference, and null is accepted for either one.
    /// </summary>
    public void AddTileLayerList(System.Collections.Generic.List<GameEntity> newTileLayers, System.Collections.Generic.List<GameEntity> newCellLayers) {
        const int index = GameComponentsLookup.TileLayerList;
        var component = CreateComponent<TelleFen.TileLayerListComponent>(index);
        component.tileLayers = newTileLayers;
        component.cellLayers = newCellLayers;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps both lists together. Replacing with the same instances, after editing them, runs the
    /// change through ReplaceComponent.
    /// </summary>
    public void ReplaceTileLayerList(System.Collections.Generic.List<GameEntity> newTileLayers, System.Collections.Generic.List<GameEntity> newCellLayers) {
        const int index = GameComponentsLookup.TileLayerList;
        var component = CreateComponent<TelleFen.TileLayerListComponent>(index);
        component.tileLayers = newTileLayers;
        component.cellLayers = newCellLayers;
        ReplaceComponent(index, component);
    }

    public void RemoveTileLayerList() {
        RemoveComponent(GameComponentsLookup.TileLayerList);
    }

    public TelleFen.TileMatchComponent tileMatch { get { return (TelleFen.TileMatchComponent)GetComponent(GameComponentsLookup.TileMatch); } }
    public bool hasTileMatch { get { return HasComponent(GameComponentsLookup.TileMatch); } }

    /// <summary>
    /// Takes eight positional arguments. newRemoveDetachable and newAppplyDelayByDistance are both
    /// bool, so swapping them still compiles but silently flips the meaning of both flags. The same
    /// is true of the two GameEntity arguments, newTile and newSource.
    /// </summary>
    public void AddTileMatch(GameEntity newTile, GameEntity newSource, int newDamage, float newDelay, bool newRemoveDetachable, string newSourceTileId, UnityEngine.Vector3 newSourcePosition, bool newAppplyDelayByDistance) {
        const int index = GameComponentsLookup.TileMatch;
        var component = CreateComponent<TelleFen.TileMatchComponent>(index);
        component.tile = newTile;
        component.source = newSource;
        component.damage = newDamage;
        component.delay = newDelay;
        component.removeDetachable = newRemoveDetachable;
        component.sourceTileId = newSourceTileId;
        component.sourcePosition = newSourcePosition;
        component.appplyDelayByDistance = newAppplyDelayByDistance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Has the same eight-field order as AddTileMatch and ends with ReplaceComponent. Every field,
    /// including sourcePosition and both bools, is overwritten on each call.
    /// </summary>
    public void ReplaceTileMatch(GameEntity newTile, GameEntity newSource, int newDamage, float newDelay, bool newRemoveDetachable, string newSourceTileId, UnityEngine.Vector3 newSourcePosition, bool newAppplyDelayByDistance) {
        const int index = GameComponentsLookup.TileMatch;
        var component = CreateComponent<TelleFen.TileMatchComponent>(index);
        component.tile = newTile;
        component.source = newSource;
        component.damage = newDamage;
        component.delay = newDelay;
        component.removeDetachable = newRemoveDetachable;
        component.sourceTileId = newSourceTileId;
        component.sourcePosition = newSourcePosition;
        component.appplyDelayByDistance = newAppplyDelayByDistance;
        ReplaceComponent(index, component);
    }

    public void RemoveTileMatch() {
        RemoveComponent(GameComponentsLookup.TileMatch);
    }

    /// <summary>
    /// Another flag property. A repeat set to the current value is a no-op, and when the pool is
    /// empty the fallback instance is tileMoreLessSpecialActionsComponent.
    /// </summary>
    public bool isTileMoreLessSpecialActions {
        get { return HasComponent(GameComponentsLookup.TileMoreLessSpecialActions); }
        set {
            if (value != isTileMoreLessSpecialActions) {
                const int index = GameComponentsLookup.TileMoreLessSpecialActions;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tileMoreLessSpecialActionsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.TileMoveFinishComponent tileMoveFinish { get { return (TelleFen.TileMoveFinishComponent)GetComponent(GameComponentsLookup.TileMoveFinish); } }
    public bool hasTileMoveFinish { get { return HasComponent(GameComponentsLookup.TileMoveFinish); } }

    /// <summary>
    /// Stores one entity reference, in a field named entity.
    /// </summary>
    public void AddTileMoveFinish(GameEntity newEntity) {
        const int index = GameComponentsLookup.TileMoveFinish;
        var component = CreateComponent<TelleFen.TileMoveFinishComponent>(index);
        component.entity = newEntity;
        AddComponent(index, component);
    }

    public void ReplaceTileMoveFinish(GameEntity newEntity) {
        const int index = GameComponentsLookup.TileMoveFinish;
        var component = CreateComponent<TelleFen.TileMoveFinishComponent>(index);
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveTileMoveFinish() {
        RemoveComponent(GameComponentsLookup.TileMoveFinish);
    }

    public TelleFen.TileMoveToBoardPositionComponent tileMoveToBoardPosition { get { return (TelleFen.TileMoveToBoardPositionComponent)GetComponent(GameComponentsLookup.TileMoveToBoardPosition); } }
    public bool hasTileMoveToBoardPosition { get { return HasComponent(GameComponentsLookup.TileMoveToBoardPosition); } }

    /// <summary>
    /// Stores the tile, a target position, a direction vector and a float offset. The two vectors
    /// are copied by value, and the offset is not range-checked.
    /// </summary>
    public void AddTileMoveToBoardPosition(GameEntity newTile, UnityEngine.Vector3 newPosition, UnityEngine.Vector3 newDirection, float newOffset) {
        const int index = GameComponentsLookup.TileMoveToBoardPosition;
        var component = CreateComponent<TelleFen.TileMoveToBoardPositionComponent>(index);
        component.tile = newTile;
        component.position = newPosition;
        component.direction = newDirection;
        component.offset = newOffset;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all four fields in a single ReplaceComponent call.
    /// </summary>
    public void ReplaceTileMoveToBoardPosition(GameEntity newTile, UnityEngine.Vector3 newPosition, UnityEngine.Vector3 newDirection, float newOffset) {
        const int index = GameComponentsLookup.TileMoveToBoardPosition;
        var component = CreateComponent<TelleFen.TileMoveToBoardPositionComponent>(index);
        component.tile = newTile;
        component.position = newPosition;
        component.direction = newDirection;
        component.offset = newOffset;
        ReplaceComponent(index, component);
    }

    public void RemoveTileMoveToBoardPosition() {
        RemoveComponent(GameComponentsLookup.TileMoveToBoardPosition);
    }

    public TelleFen.TileMoveToPositionComponent tileMoveToPosition { get { return (TelleFen.TileMoveToPositionComponent)GetComponent(GameComponentsLookup.TileMoveToPosition); } }
    public bool hasTileMoveToPosition { get { return HasComponent(GameComponentsLookup.TileMoveToPosition); } }

    /// <summary>
    /// Has a signature identical to AddTileMoveToBoardPosition but writes a different lookup index,
    /// TileMoveToPosition. The two components are independent, so adding one neither removes nor
    /// updates the other.
    /// </summary>
    public void AddTileMoveToPosition(GameEntity newTile, UnityEngine.Vector3 newPosition, UnityEngine.Vector3 newDirection, float newOffset) {
        const int index = GameComponentsLookup.TileMoveToPosition;
        var component = CreateComponent<TelleFen.TileMoveToPositionComponent>(index);
        component.tile = newTile;
        component.position = newPosition;
        component.direction = newDirection;
        component.offset = newOffset;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all four fields of TileMoveToPosition only. Any TileMoveToBoardPosition on the same
    /// entity is left as it was.
    /// </summary>
    public void ReplaceTileMoveToPosition(GameEntity newTile, UnityEngine.Vector3 newPosition, UnityEngine.Vector3 newDirection, float newOffset) {
        const int index = GameComponentsLookup.TileMoveToPosition;
        var component = CreateComponent<TelleFen.TileMoveToPositionComponent>(index);
        component.tile = newTile;
        component.position = newPosition;
        component.direction = newDirection;
        component.offset = newOffset;
        ReplaceComponent(index, component);
    }

    public void RemoveTileMoveToPosition() {
        RemoveComponent(GameComponentsLookup.TileMoveToPosition);
    }

    public TelleFen.TileScoreComponent tileScore { get { return (TelleFen.TileScoreComponent)GetComponent(GameComponentsLookup.TileScore); } }
    public bool hasTileScore { get { return HasComponent(GameComponentsLookup.TileScore); } }

    /// <summary>
    /// Stores a float amount. Negative, zero and fractional values pass through unchanged.
    /// </summary>
    public void AddTileScore(float newAmount) {
        const int index = GameComponentsLookup.TileScore;
        var component = CreateComponent<TelleFen.TileScoreComponent>(index);
        component.amount = newAmount;
        AddComponent(index, component);
    }

    public void ReplaceTileScore(float newAmount) {
        const int index = GameComponentsLookup.TileScore;
        var component = CreateComponent<TelleFen.TileScoreComponent>(index);
        component.amount = newAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveTileScore() {
        RemoveComponent(GameComponentsLookup.TileScore);
    }

    public TelleFen.TimeServiceComponent timeService { get { return (TelleFen.TimeServiceComponent)GetComponent(GameComponentsLookup.TimeService); } }
    public bool hasTimeService { get { return HasComponent(GameComponentsLookup.TimeService); } }

    /// <summary>
    /// Keeps a reference to an ITimeService implementation. Other code reaches the service through
    /// timeService.instance.
    /// </summary>
    public void AddTimeService(TelleFen.ITimeService newInstance) {
        const int index = GameComponentsLookup.TimeService;
        var component = CreateComponent<TelleFen.TimeServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a different ITimeService. Code that reads timeService.instance afterwards gets the
    /// new implementation.
    /// </summary>
    public void ReplaceTimeService(TelleFen.ITimeService newInstance) {
        const int index = GameComponentsLookup.TimeService;
        var component = CreateComponent<TelleFen.TimeServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveTimeService() {
        RemoveComponent(GameComponentsLookup.TimeService);
    }

    /// <summary>
    /// Flag property in the same style as the others. The guard skips repeat sets, and
    /// topBoundComponent is the instance attached when the pool is empty.
    /// </summary>
    public bool isTopBound {
        get { return HasComponent(GameComponentsLookup.TopBound); }
        set {
            if (value != isTopBound) {
                const int index = GameComponentsLookup.TopBound;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : topBoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.VelocityComponent velocity { get { return (TelleFen.VelocityComponent)GetComponent(GameComponentsLookup.Velocity); } }
    public bool hasVelocity { get { return HasComponent(GameComponentsLookup.Velocity); } }

    /// <summary>
    /// Stores a single float velocity. There is no sign or range check.
    /// </summary>
    public void AddVelocity(float newValue) {
        const int index = GameComponentsLookup.Velocity;
        var component = CreateComponent<TelleFen.VelocityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changes the velocity value through ReplaceComponent instead of editing velocity.value
    /// directly.
    /// </summary>
    public void ReplaceVelocity(float newValue) {
        const int index = GameComponentsLookup.Velocity;
        var component = CreateComponent<TelleFen.VelocityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocity() {
        RemoveComponent(GameComponentsLookup.Velocity);
    }

    public TelleFen.ViewComponent view { get { return (TelleFen.ViewComponent)GetComponent(GameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(GameComponentsLookup.View); } }

    /// <summary>
    /// Holds a reference to an IViewController. It is stored as given, and null is not rejected.
    /// </summary>
    public void AddView(TelleFen.IViewController newInstance) {
        const int index = GameComponentsLookup.View;
        var component = CreateComponent<TelleFen.ViewComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Points the entity at a different IViewController. Any earlier instance is no longer
    /// referenced by this component after the call.
    /// </summary>
    public void ReplaceView(TelleFen.IViewController newInstance) {
        const int index = GameComponentsLookup.View;
        var component = CreateComponent<TelleFen.ViewComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveView() {
        RemoveComponent(GameComponentsLookup.View);
    }

    public TelleFen.ViewServiceComponent viewService { get { return (TelleFen.ViewServiceComponent)GetComponent(GameComponentsLookup.ViewService); } }
    public bool hasViewService { get { return HasComponent(GameComponentsLookup.ViewService); } }

    /// <summary>
    /// Stores the IViewService implementation reference in the instance field.
    /// </summary>
    public void AddViewService(TelleFen.IViewService newInstance) {
        const int index = GameComponentsLookup.ViewService;
        var component = CreateComponent<TelleFen.ViewServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceViewService(TelleFen.IViewService newInstance) {
        const int index = GameComponentsLookup.ViewService;
        var component = CreateComponent<TelleFen.ViewServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveViewService() {
        RemoveComponent(GameComponentsLookup.ViewService);
    }

    /// <summary>
    /// Flag property in the same style. Setting false on an entity that is not visible does
    /// nothing, and the fallback instance is visibleComponent.
    /// </summary>
    public bool isVisible {
        get { return HasComponent(GameComponentsLookup.Visible); }
        set {
            if (value != isVisible) {
                const int index = GameComponentsLookup.Visible;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : visibleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag property in the same style. The guard prevents repeat adds or removes, and the fallback
    /// instance is visitedComponent.
    /// </summary>
    public bool isVisited {
        get { return HasComponent(GameComponentsLookup.Visited); }
        set {
            if (value != isVisited) {
                const int index = GameComponentsLookup.Visited;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : visitedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag property in the same style, with waitingForDelayedMatchComponent as the instance used
    /// when the pool has none.
    /// </summary>
    public bool isWaitingForDelayedMatch {
        get { return HasComponent(GameComponentsLookup.WaitingForDelayedMatch); }
        set {
            if (value != isWaitingForDelayedMatch) {
                const int index = GameComponentsLookup.WaitingForDelayedMatch;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : waitingForDelayedMatchComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.WinConditionActivateComponent winConditionActivate { get { return (TelleFen.WinConditionActivateComponent)GetComponent(GameComponentsLookup.WinConditionActivate); } }
    public bool hasWinConditionActivate { get { return HasComponent(GameComponentsLookup.WinConditionActivate); } }

    /// <summary>
    /// Stores a reference to the win condition entity on this entity.
    /// </summary>
    public void AddWinConditionActivate(GameEntity newWinConditionEntity) {
        const int index = GameComponentsLookup.WinConditionActivate;
        var component = CreateComponent<TelleFen.WinConditionActivateComponent>(index);
        component.winConditionEntity = newWinConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionActivate(GameEntity newWinConditionEntity) {
        const int index = GameComponentsLookup.WinConditionActivate;
        var component = CreateComponent<TelleFen.WinConditionActivateComponent>(index);
        component.winConditionEntity = newWinConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionActivate() {
        RemoveComponent(GameComponentsLookup.WinConditionActivate);
    }

    /// <summary>
    /// Flag property in the same style, using winConditionCellComponent when the pool is empty.
    /// </summary>
    public bool isWinConditionCell {
        get { return HasComponent(GameComponentsLookup.WinConditionCell); }
        set {
            if (value != isWinConditionCell) {
                const int index = GameComponentsLookup.WinConditionCell;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : winConditionCellComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// A List of IWinConditionCellListener, so several observers can share one component slot.
    /// </summary>
    public WinConditionCellListenerComponent winConditionCellListener { get { return (WinConditionCellListenerComponent)GetComponent(GameComponentsLookup.WinConditionCellListener); } }
    public bool hasWinConditionCellListener { get { return HasComponent(GameComponentsLookup.WinConditionCellListener); } }

    /// <summary>
    /// Stores the caller's list by reference, without copying it. A null list would break the
    /// single-listener helpers below.
    /// </summary>
    public void AddWinConditionCellListener(System.Collections.Generic.List<IWinConditionCellListener> newValue) {
        const int index = GameComponentsLookup.WinConditionCellListener;
        var component = CreateComponent<WinConditionCellListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionCellListener(System.Collections.Generic.List<IWinConditionCellListener> newValue) {
        const int index = GameComponentsLookup.WinConditionCellListener;
        var component = CreateComponent<WinConditionCellListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionCellListener() {
        RemoveComponent(GameComponentsLookup.WinConditionCellListener);
    }

    /// <summary>
    /// Reuses the existing list or starts a new one, appends the listener and replaces the
    /// component. Adding the same listener twice puts it in the list twice.
    /// </summary>
    public void AddWinConditionCellListener(IWinConditionCellListener value) {
        var list = hasWinConditionCellListener
            ? winConditionCellListener.value
            : new System.Collections.Generic.List<IWinConditionCellListener>();
        list.Add(value);
        ReplaceWinConditionCellListener(list);
    }

    /// <summary>
    /// Requires the component to be present, since it reads winConditionCellListener.value without
    /// checking. Only the first matching entry is removed. When the list becomes empty and
    /// removeComponentWhenEmpty is true, the whole component is removed. Otherwise the same list is
    /// written back through ReplaceComponent.
    /// </summary>
    public void RemoveWinConditionCellListener(IWinConditionCellListener value, bool removeComponentWhenEmpty = true) {
        var list = winConditionCellListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveWinConditionCellListener();
        } else {
            ReplaceWinConditionCellListener(list);
        }
    }

    /// <summary>
    /// A separate listener list kept under its own WinConditionCellRemovedListener index. It is
    /// independent of the WinConditionCellListener list.
    /// </summary>
    public WinConditionCellRemovedListenerComponent winConditionCellRemovedListener { get { return (WinConditionCellRemovedListenerComponent)GetComponent(GameComponentsLookup.WinConditionCellRemovedListener); } }
    public bool hasWinConditionCellRemovedListener { get { return HasComponent(GameComponentsLookup.WinConditionCellRemovedListener); } }

    /// <summary>
    /// Stores the given list of IWinConditionCellRemovedListener by reference and attaches it
    /// through AddComponent.
    /// </summary>
    public void AddWinConditionCellRemovedListener(System.Collections.Generic.List<IWinConditionCellRemovedListener> newValue) {
        const int index = GameComponentsLookup.WinConditionCellRemovedListener;
        var component = CreateComponent<WinConditionCellRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }
}
