public sealed partial class GameEntity : Entitas.Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    /// <summary>
    /// Removes one listener from the current-visible-row list. The component must already be on the
    /// entity, because its value is read without a hasCurrentVisibleRowListener check. If the list
    /// ends up empty and removeComponentWhenEmpty is true, the whole component is removed.
    /// Otherwise the same list object is written back through ReplaceCurrentVisibleRowListener, so
    /// the entity reports a replacement.
    /// </summary>
    public void RemoveCurrentVisibleRowListener(ICurrentVisibleRowListener value, bool removeComponentWhenEmpty = true) {
        var listeners = currentVisibleRowListener.value;
        // List.Remove drops only the first matching entry and does nothing if the listener is
        // absent, so a listener that was registered twice stays subscribed after one call.
        // Example: [a, a, b] minus a gives [a, b] with count 2, so the component is replaced, not
        // removed.
        listeners.Remove(value);
        // When removeComponentWhenEmpty is false, an emptied list stays on the entity as a
        // component holding zero listeners.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveCurrentVisibleRowListener();
        } else {
            // The in-place Remove above only changes the list object; passing that same list to
            // Replace is the step that makes the entity raise a component change.
            ReplaceCurrentVisibleRowListener(listeners);
        }
    }

    /// <summary>
    /// Casts whatever component sits at the Damage index, so read it only after hasDamage has
    /// returned true.
    /// </summary>
    public TelleFen.DamageComponent damage { get { return (TelleFen.DamageComponent)GetComponent(GameComponentsLookup.Damage); } }
    public bool hasDamage { get { return HasComponent(GameComponentsLookup.Damage); } }

    /// <summary>
    /// CreateComponent may return a pooled instance that still holds a value from earlier use,
    /// which is why value is set before the component is attached. Entitas AddComponent fails if
    /// Damage is already present; use ReplaceDamage when that may be so.
    /// </summary>
    public void AddDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<TelleFen.DamageComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not Damage is present, because ReplaceComponent either swaps in the new
    /// instance or adds it. Example: on an entity with damage 5, ReplaceDamage(3) leaves
    /// damage.value at 3 in a new component object; the old object is not mutated.
    /// </summary>
    public void ReplaceDamage(int newValue) {
        var index = GameComponentsLookup.Damage;
        var component = CreateComponent<TelleFen.DamageComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas treats removing an absent component as an error, so guard this call with hasDamage.
    /// </summary>
    public void RemoveDamage() {
        RemoveComponent(GameComponentsLookup.Damage);
    }

    /// <summary>
    /// Fallback instance used when the component pool is empty. Because it is static, this one
    /// object can be attached to many entities at the same time.
    /// </summary>
    static readonly TelleFen.DamagedByIsolatedMatchComponent damagedByIsolatedMatchComponent = new TelleFen.DamagedByIsolatedMatchComponent();

    /// <summary>
    /// A flag property: true means the DamagedByIsolatedMatch component is present. The setter
    /// assigns no fields, so presence alone carries the state.
    /// </summary>
    public bool isDamagedByIsolatedMatch {
        get { return HasComponent(GameComponentsLookup.DamagedByIsolatedMatch); }
        set {
            // Acts only on a real change. Setting true twice never calls AddComponent on a
            // component that is already there, and setting false on an entity without it never
            // calls RemoveComponent.
            if (value != isDamagedByIsolatedMatch) {
                var index = GameComponentsLookup.DamagedByIsolatedMatch;
                if (value) {
                    // Prefers an instance from the per-index pool, which Entitas refills when
                    // components are removed. The shared static instance is used only when that
                    // pool has nothing to give.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damagedByIsolatedMatchComponent;

                    AddComponent(index, component);
                } else {
                    // Removing the flag hands the component back to Entitas, so a later set to
                    // true can pop it from the pool again.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDamagedByMatch, used only when the DamagedByMatch pool is empty.
    /// </summary>
    static readonly TelleFen.DamagedByMatchComponent damagedByMatchComponent = new TelleFen.DamagedByMatchComponent();

    /// <summary>
    /// Same toggle pattern as isDamagedByIsolatedMatch, but on its own component index, so the two
    /// flags are independent and an entity can carry both.
    /// </summary>
    public bool isDamagedByMatch {
        get { return HasComponent(GameComponentsLookup.DamagedByMatch); }
        set {
            if (value != isDamagedByMatch) {
                var index = GameComponentsLookup.DamagedByMatch;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damagedByMatchComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDamagedByPowerUp when its pool is empty.
    /// </summary>
    static readonly TelleFen.DamagedByPowerUpComponent damagedByPowerUpComponent = new TelleFen.DamagedByPowerUpComponent();

    /// <summary>
    /// Setting true adds the DamagedByPowerUp component and setting false removes it. Setting a
    /// value equal to the current state is a no-op.
    /// </summary>
    public bool isDamagedByPowerUp {
        get { return HasComponent(GameComponentsLookup.DamagedByPowerUp); }
        set {
            if (value != isDamagedByPowerUp) {
                var index = GameComponentsLookup.DamagedByPowerUp;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damagedByPowerUpComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDamagedBySpecials; one object may sit on several entities.
    /// </summary>
    static readonly TelleFen.DamagedBySpecialsComponent damagedBySpecialsComponent = new TelleFen.DamagedBySpecialsComponent();

    /// <summary>
    /// Independent of the other damaged-by flags; nothing here sets or clears isDamaged alongside
    /// it.
    /// </summary>
    public bool isDamagedBySpecials {
        get { return HasComponent(GameComponentsLookup.DamagedBySpecials); }
        set {
            if (value != isDamagedBySpecials) {
                var index = GameComponentsLookup.DamagedBySpecials;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damagedBySpecialsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback instance for the Damaged flag.
    /// </summary>
    static readonly TelleFen.DamagedComponent damagedComponent = new TelleFen.DamagedComponent();

    /// <summary>
    /// Plain presence flag. The getter is a HasComponent check, so reading it never allocates.
    /// </summary>
    public bool isDamaged {
        get { return HasComponent(GameComponentsLookup.Damaged); }
        set {
            if (value != isDamaged) {
                var index = GameComponentsLookup.Damaged;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : damagedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the list of IDamagedListener objects for this entity; check hasDamagedListener before
    /// reading.
    /// </summary>
    public DamagedListenerComponent damagedListener { get { return (DamagedListenerComponent)GetComponent(GameComponentsLookup.DamagedListener); } }
    public bool hasDamagedListener { get { return HasComponent(GameComponentsLookup.DamagedListener); } }

    /// <summary>
    /// Attaches the caller's list as the component value. This fails if a DamagedListener component
    /// already exists; the single-listener overload below avoids that by going through Replace.
    /// </summary>
    public void AddDamagedListener(System.Collections.Generic.List<IDamagedListener> newValue) {
        var index = GameComponentsLookup.DamagedListener;
        var component = CreateComponent<DamagedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the listener list wholesale. Passing an empty list keeps the component present with
    /// no listeners.
    /// </summary>
    public void ReplaceDamagedListener(System.Collections.Generic.List<IDamagedListener> newValue) {
        var index = GameComponentsLookup.DamagedListener;
        var component = CreateComponent<DamagedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamagedListener() {
        RemoveComponent(GameComponentsLookup.DamagedListener);
    }

    /// <summary>
    /// Appends one listener, creating the list on first use. The first call runs ReplaceComponent
    /// with no component present, which adds it; later calls replace it. Example: with no
    /// component, adding x gives [x]; adding y then gives [x, y].
    /// </summary>
    public void AddDamagedListener(IDamagedListener value) {
        var listeners = hasDamagedListener
            ? damagedListener.value
            : new System.Collections.Generic.List<IDamagedListener>();
        // There is no duplicate check, so adding the same listener twice puts it in the list
        // twice.
        listeners.Add(value);
        ReplaceDamagedListener(listeners);
    }

    /// <summary>
    /// Requires hasDamagedListener to be true, since the list is read without a check. An entry
    /// added twice needs two calls to be fully removed.
    /// </summary>
    public void RemoveDamagedListener(IDamagedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = damagedListener.value;
        listeners.Remove(value);
        // Example: with [x] and the default flag, removing x leaves count 0, so the component
        // itself is removed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDamagedListener();
        } else {
            ReplaceDamagedListener(listeners);
        }
    }

    /// <summary>
    /// List of IDamagedRemovedListener objects, kept separate from the damaged listeners at its own
    /// component index.
    /// </summary>
    public DamagedRemovedListenerComponent damagedRemovedListener { get { return (DamagedRemovedListenerComponent)GetComponent(GameComponentsLookup.DamagedRemovedListener); } }
    public bool hasDamagedRemovedListener { get { return HasComponent(GameComponentsLookup.DamagedRemovedListener); } }

    /// <summary>
    /// Fails if the component already exists; the single-listener AddDamagedRemovedListener goes
    /// through Replace instead.
    /// </summary>
    public void AddDamagedRemovedListener(System.Collections.Generic.List<IDamagedRemovedListener> newValue) {
        var index = GameComponentsLookup.DamagedRemovedListener;
        var component = CreateComponent<DamagedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Either installs or swaps the list, depending on whether the component is present.
    /// </summary>
    public void ReplaceDamagedRemovedListener(System.Collections.Generic.List<IDamagedRemovedListener> newValue) {
        var index = GameComponentsLookup.DamagedRemovedListener;
        var component = CreateComponent<DamagedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDamagedRemovedListener() {
        RemoveComponent(GameComponentsLookup.DamagedRemovedListener);
    }

    /// <summary>
    /// Reuses the current list when there is one, otherwise starts a new one. The call to Replace
    /// makes the addition visible as a component change.
    /// </summary>
    public void AddDamagedRemovedListener(IDamagedRemovedListener value) {
        var listeners = hasDamagedRemovedListener
            ? damagedRemovedListener.value
            : new System.Collections.Generic.List<IDamagedRemovedListener>();
        listeners.Add(value);
        ReplaceDamagedRemovedListener(listeners);
    }

    /// <summary>
    /// The component must exist, because damagedRemovedListener.value is read directly. A listener
    /// that is not in the list leaves it unchanged, but the list is still replaced or the component
    /// removed according to its count.
    /// </summary>
    public void RemoveDamagedRemovedListener(IDamagedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = damagedRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDamagedRemovedListener();
        } else {
            ReplaceDamagedRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Float value on the Delay component; read only when hasDelay is true.
    /// </summary>
    public TelleFen.DelayComponent delay { get { return (TelleFen.DelayComponent)GetComponent(GameComponentsLookup.Delay); } }
    public bool hasDelay { get { return HasComponent(GameComponentsLookup.Delay); } }

    /// <summary>
    /// Sets value before AddComponent, because a pooled component may keep an older delay. This
    /// fails if Delay is already present.
    /// </summary>
    public void AddDelay(float newValue) {
        var index = GameComponentsLookup.Delay;
        var component = CreateComponent<TelleFen.DelayComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceDelay(0.5f) on an entity without Delay adds it; on one with Delay 2 it swaps
    /// in a component holding 0.5.
    /// </summary>
    public void ReplaceDelay(float newValue) {
        var index = GameComponentsLookup.Delay;
        var component = CreateComponent<TelleFen.DelayComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelay() {
        RemoveComponent(GameComponentsLookup.Delay);
    }

    /// <summary>
    /// Shared fallback for isDelayedAddMoves when the pool is empty.
    /// </summary>
    static readonly TelleFen.DelayedAddMovesComponent delayedAddMovesComponent = new TelleFen.DelayedAddMovesComponent();

    /// <summary>
    /// Presence flag for DelayedAddMoves. Clearing it calls RemoveComponent only if the component
    /// is actually there.
    /// </summary>
    public bool isDelayedAddMoves {
        get { return HasComponent(GameComponentsLookup.DelayedAddMoves); }
        set {
            if (value != isDelayedAddMoves) {
                var index = GameComponentsLookup.DelayedAddMoves;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : delayedAddMovesComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// List of IDelayedAddMovesRemovedListener objects stored as a component on this entity.
    /// </summary>
    public DelayedAddMovesRemovedListenerComponent delayedAddMovesRemovedListener { get { return (DelayedAddMovesRemovedListenerComponent)GetComponent(GameComponentsLookup.DelayedAddMovesRemovedListener); } }
    public bool hasDelayedAddMovesRemovedListener { get { return HasComponent(GameComponentsLookup.DelayedAddMovesRemovedListener); } }

    /// <summary>
    /// Attaches the given list; fails if the component already exists.
    /// </summary>
    public void AddDelayedAddMovesRemovedListener(System.Collections.Generic.List<IDelayedAddMovesRemovedListener> newValue) {
        var index = GameComponentsLookup.DelayedAddMovesRemovedListener;
        var component = CreateComponent<DelayedAddMovesRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs or swaps the whole list in one call.
    /// </summary>
    public void ReplaceDelayedAddMovesRemovedListener(System.Collections.Generic.List<IDelayedAddMovesRemovedListener> newValue) {
        var index = GameComponentsLookup.DelayedAddMovesRemovedListener;
        var component = CreateComponent<DelayedAddMovesRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelayedAddMovesRemovedListener() {
        RemoveComponent(GameComponentsLookup.DelayedAddMovesRemovedListener);
    }

    /// <summary>
    /// On first use this builds a new list and Replace adds the component. After that it appends to
    /// the existing list and replaces the component, with no duplicate filtering.
    /// </summary>
    public void AddDelayedAddMovesRemovedListener(IDelayedAddMovesRemovedListener value) {
        var listeners = hasDelayedAddMovesRemovedListener
            ? delayedAddMovesRemovedListener.value
            : new System.Collections.Generic.List<IDelayedAddMovesRemovedListener>();
        listeners.Add(value);
        ReplaceDelayedAddMovesRemovedListener(listeners);
    }

    /// <summary>
    /// Needs the component to be present. The first equal entry is removed, and an empty result
    /// drops the component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveDelayedAddMovesRemovedListener(IDelayedAddMovesRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = delayedAddMovesRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDelayedAddMovesRemovedListener();
        } else {
            ReplaceDelayedAddMovesRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for the DestroyableBlockerTile flag.
    /// </summary>
    static readonly TelleFen.DestroyableBlockerTileComponent destroyableBlockerTileComponent = new TelleFen.DestroyableBlockerTileComponent();

    /// <summary>
    /// Set to true to add the DestroyableBlockerTile component and false to remove it; repeating
    /// the current value does nothing.
    /// </summary>
    public bool isDestroyableBlockerTile {
        get { return HasComponent(GameComponentsLookup.DestroyableBlockerTile); }
        set {
            if (value != isDestroyableBlockerTile) {
                var index = GameComponentsLookup.DestroyableBlockerTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyableBlockerTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDestroyDirectionalLineTile.
    /// </summary>
    static readonly TelleFen.DestroyDirectionalLineTileComponent destroyDirectionalLineTileComponent = new TelleFen.DestroyDirectionalLineTileComponent();

    /// <summary>
    /// Independent of isDestroyLineTile and isDestroyVerticalLineTile; each uses its own component
    /// index.
    /// </summary>
    public bool isDestroyDirectionalLineTile {
        get { return HasComponent(GameComponentsLookup.DestroyDirectionalLineTile); }
        set {
            if (value != isDestroyDirectionalLineTile) {
                var index = GameComponentsLookup.DestroyDirectionalLineTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyDirectionalLineTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Destroyed flag.
    /// </summary>
    static readonly TelleFen.DestroyedComponent destroyedComponent = new TelleFen.DestroyedComponent();

    /// <summary>
    /// Same guarded toggle. Setting true on an entity that already has Destroyed raises no second
    /// add.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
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
    /// Component holding a reference to another GameEntity in layerEntity; read only when
    /// hasDestroyLayer is true.
    /// </summary>
    public TelleFen.DestroyLayerComponent destroyLayer { get { return (TelleFen.DestroyLayerComponent)GetComponent(GameComponentsLookup.DestroyLayer); } }
    public bool hasDestroyLayer { get { return HasComponent(GameComponentsLookup.DestroyLayer); } }

    /// <summary>
    /// Stores the given entity reference in the component's layerEntity field. A pooled component
    /// may still point at an earlier entity, which is why layerEntity is always assigned before the
    /// add.
    /// </summary>
    public void AddDestroyLayer(GameEntity newLayerEntity) {
        var index = GameComponentsLookup.DestroyLayer;
        var component = CreateComponent<TelleFen.DestroyLayerComponent>(index);
        component.layerEntity = newLayerEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a component pointing at newLayerEntity, adding one if none exists.
    /// </summary>
    public void ReplaceDestroyLayer(GameEntity newLayerEntity) {
        var index = GameComponentsLookup.DestroyLayer;
        var component = CreateComponent<TelleFen.DestroyLayerComponent>(index);
        component.layerEntity = newLayerEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveDestroyLayer() {
        RemoveComponent(GameComponentsLookup.DestroyLayer);
    }

    /// <summary>
    /// Shared fallback for isDestroyLineTile.
    /// </summary>
    static readonly TelleFen.DestroyLineTileComponent destroyLineTileComponent = new TelleFen.DestroyLineTileComponent();

    /// <summary>
    /// Presence flag; the getter is just HasComponent on the DestroyLineTile index.
    /// </summary>
    public bool isDestroyLineTile {
        get { return HasComponent(GameComponentsLookup.DestroyLineTile); }
        set {
            if (value != isDestroyLineTile) {
                var index = GameComponentsLookup.DestroyLineTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyLineTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDestroySameColorTile.
    /// </summary>
    static readonly TelleFen.DestroySameColorTileComponent destroySameColorTileComponent = new TelleFen.DestroySameColorTileComponent();

    /// <summary>
    /// Adding or removing goes through the same pool-first path as the other flags.
    /// </summary>
    public bool isDestroySameColorTile {
        get { return HasComponent(GameComponentsLookup.DestroySameColorTile); }
        set {
            if (value != isDestroySameColorTile) {
                var index = GameComponentsLookup.DestroySameColorTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroySameColorTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a tile type list and a tile color list; read only when hasDestroyTilesWinCondition is
    /// true.
    /// </summary>
    public TelleFen.DestroyTilesWinConditionComponent destroyTilesWinCondition { get { return (TelleFen.DestroyTilesWinConditionComponent)GetComponent(GameComponentsLookup.DestroyTilesWinCondition); } }
    public bool hasDestroyTilesWinCondition { get { return HasComponent(GameComponentsLookup.DestroyTilesWinCondition); } }

    /// <summary>
    /// Both fields are assigned on every call, so a pooled component never keeps an earlier
    /// tileTypes or tileColors. This fails if the component already exists.
    /// </summary>
    public void AddDestroyTilesWinCondition(System.Collections.Generic.List<TelleFen.TileType> newTileTypes, System.Collections.Generic.List<TelleFen.TileColor> newTileColors) {
        var index = GameComponentsLookup.DestroyTilesWinCondition;
        var component = CreateComponent<TelleFen.DestroyTilesWinConditionComponent>(index);
        component.tileTypes = newTileTypes;
        component.tileColors = newTileColors;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both lists together; there is no way here to change only one of them.
    /// </summary>
    public void ReplaceDestroyTilesWinCondition(System.Collections.Generic.List<TelleFen.TileType> newTileTypes, System.Collections.Generic.List<TelleFen.TileColor> newTileColors) {
        var index = GameComponentsLookup.DestroyTilesWinCondition;
        var component = CreateComponent<TelleFen.DestroyTilesWinConditionComponent>(index);
        component.tileTypes = newTileTypes;
        component.tileColors = newTileColors;
        ReplaceComponent(index, component);
    }

    public void RemoveDestroyTilesWinCondition() {
        RemoveComponent(GameComponentsLookup.DestroyTilesWinCondition);
    }

    /// <summary>
    /// Shared fallback for isDestroyVerticalLineTile.
    /// </summary>
    static readonly TelleFen.DestroyVerticalLineTileComponent destroyVerticalLineTileComponent = new TelleFen.DestroyVerticalLineTileComponent();

    /// <summary>
    /// Own component index, so this flag does not affect the line-tile or directional-line-tile
    /// flags.
    /// </summary>
    public bool isDestroyVerticalLineTile {
        get { return HasComponent(GameComponentsLookup.DestroyVerticalLineTile); }
        set {
            if (value != isDestroyVerticalLineTile) {
                var index = GameComponentsLookup.DestroyVerticalLineTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyVerticalLineTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isDetachableByIsland.
    /// </summary>
    static readonly TelleFen.DetachableByIslandComponent detachableByIslandComponent = new TelleFen.DetachableByIslandComponent();

    /// <summary>
    /// Separate from isDetachable; either can be set without the other.
    /// </summary>
    public bool isDetachableByIsland {
        get { return HasComponent(GameComponentsLookup.DetachableByIsland); }
        set {
            if (value != isDetachableByIsland) {
                var index = GameComponentsLookup.DetachableByIsland;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : detachableByIslandComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Detachable flag.
    /// </summary>
    static readonly TelleFen.DetachableComponent detachableComponent = new TelleFen.DetachableComponent();

    /// <summary>
    /// Guarded toggle: AddComponent runs only when the component is absent, and RemoveComponent
    /// only when it is present.
    /// </summary>
    public bool isDetachable {
        get { return HasComponent(GameComponentsLookup.Detachable); }
        set {
            if (value != isDetachable) {
                var index = GameComponentsLookup.Detachable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : detachableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// UnityEngine.Vector3 stored in DirectionComponent.value; read only when hasDirection is true.
    /// </summary>
    public TelleFen.DirectionComponent direction { get { return (TelleFen.DirectionComponent)GetComponent(GameComponentsLookup.Direction); } }
    public bool hasDirection { get { return HasComponent(GameComponentsLookup.Direction); } }

    /// <summary>
    /// The vector is stored exactly as passed; nothing here normalizes it. This fails if Direction
    /// is already present.
    /// </summary>
    public void AddDirection(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Direction;
        var component = CreateComponent<TelleFen.DirectionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the direction in one call.
    /// </summary>
    public void ReplaceDirection(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Direction;
        var component = CreateComponent<TelleFen.DirectionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDirection() {
        RemoveComponent(GameComponentsLookup.Direction);
    }

    /// <summary>
    /// EffectComponent carrying seven fields, including a source entity reference; check hasEffect
    /// before reading.
    /// </summary>
    public TelleFen.EffectComponent effect { get { return (TelleFen.EffectComponent)GetComponent(GameComponentsLookup.Effect); } }
    public bool hasEffect { get { return HasComponent(GameComponentsLookup.Effect); } }

    /// <summary>
    /// Every field is written, because a pooled instance may carry values from a previous effect.
    /// Arguments map one-to-one in order: camera shake id, lifetime, loop, start delay, source
    /// entity, sound config, play-sound switch. This fails if Effect already exists.
    /// </summary>
    public void AddEffect(string newCameraShakeConfigId, float newLifeTime, bool newLoop, float newStartDelay, GameEntity newSourceEntity, TelleFen.EffectSoundConfigData newSoundConfig, bool newPlaySound) {
        var index = GameComponentsLookup.Effect;
        var component = CreateComponent<TelleFen.EffectComponent>(index);
        component.cameraShakeConfigId = newCameraShakeConfigId;
        component.lifeTime = newLifeTime;
        component.loop = newLoop;
        component.startDelay = newStartDelay;
        component.sourceEntity = newSourceEntity;
        component.soundConfig = newSoundConfig;
        component.playSound = newPlaySound;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same seven assignments as AddEffect, but goes through ReplaceComponent, so it works with or
    /// without an existing Effect.
    /// </summary>
    public void ReplaceEffect(string newCameraShakeConfigId, float newLifeTime, bool newLoop, float newStartDelay, GameEntity newSourceEntity, TelleFen.EffectSoundConfigData newSoundConfig, bool newPlaySound) {
        var index = GameComponentsLookup.Effect;
        var component = CreateComponent<TelleFen.EffectComponent>(index);
        component.cameraShakeConfigId = newCameraShakeConfigId;
        component.lifeTime = newLifeTime;
        component.loop = newLoop;
        component.startDelay = newStartDelay;
        component.sourceEntity = newSourceEntity;
        component.soundConfig = newSoundConfig;
        component.playSound = newPlaySound;
        ReplaceComponent(index, component);
    }

    public void RemoveEffect() {
        RemoveComponent(GameComponentsLookup.Effect);
    }

    /// <summary>
    /// Wraps a TelleFen.IEffectService instance as a component so it can be reached through this
    /// entity.
    /// </summary>
    public TelleFen.EffectServiceComponent effectService { get { return (TelleFen.EffectServiceComponent)GetComponent(GameComponentsLookup.EffectService); } }
    public bool hasEffectService { get { return HasComponent(GameComponentsLookup.EffectService); } }

    /// <summary>
    /// Stores the service in instance; this fails if EffectService is already attached.
    /// </summary>
    public void AddEffectService(TelleFen.IEffectService newInstance) {
        var index = GameComponentsLookup.EffectService;
        var component = CreateComponent<TelleFen.EffectServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the stored service, or adds it if none is present.
    /// </summary>
    public void ReplaceEffectService(TelleFen.IEffectService newInstance) {
        var index = GameComponentsLookup.EffectService;
        var component = CreateComponent<TelleFen.EffectServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveEffectService() {
        RemoveComponent(GameComponentsLookup.EffectService);
    }

    /// <summary>
    /// Shared fallback for the Empty flag.
    /// </summary>
    static readonly TelleFen.EmptyComponent emptyComponent = new TelleFen.EmptyComponent();

    /// <summary>
    /// true when the Empty component is present. The setter follows the same pool-first,
    /// change-only pattern.
    /// </summary>
    public bool isEmpty {
        get { return HasComponent(GameComponentsLookup.Empty); }
        set {
            if (value != isEmpty) {
                var index = GameComponentsLookup.Empty;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : emptyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// List of IEmptyListener objects; read only when hasEmptyListener is true.
    /// </summary>
    public EmptyListenerComponent emptyListener { get { return (EmptyListenerComponent)GetComponent(GameComponentsLookup.EmptyListener); } }
    public bool hasEmptyListener { get { return HasComponent(GameComponentsLookup.EmptyListener); } }

    /// <summary>
    /// Attaches the given list; use the single-listener overload if the component may already
    /// exist.
    /// </summary>
    public void AddEmptyListener(System.Collections.Generic.List<IEmptyListener> newValue) {
        var index = GameComponentsLookup.EmptyListener;
        var component = CreateComponent<EmptyListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the list object held by the component, or adds the component.
    /// </summary>
    public void ReplaceEmptyListener(System.Collections.Generic.List<IEmptyListener> newValue) {
        var index = GameComponentsLookup.EmptyListener;
        var component = CreateComponent<EmptyListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmptyListener() {
        RemoveComponent(GameComponentsLookup.EmptyListener);
    }

    /// <summary>
    /// Appends one listener. The component is created on the first call through Replace, and
    /// duplicates are kept.
    /// </summary>
    public void AddEmptyListener(IEmptyListener value) {
        var listeners = hasEmptyListener
            ? emptyListener.value
            : new System.Collections.Generic.List<IEmptyListener>();
        listeners.Add(value);
        ReplaceEmptyListener(listeners);
    }

    /// <summary>
    /// Requires the component. With the default flag, removing the last entry removes the
    /// component; otherwise the shorter list is replaced.
    /// </summary>
    public void RemoveEmptyListener(IEmptyListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emptyListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmptyListener();
        } else {
            ReplaceEmptyListener(listeners);
        }
    }

    /// <summary>
    /// List of IEmptyRemovedListener objects, separate from the empty listeners.
    /// </summary>
    public EmptyRemovedListenerComponent emptyRemovedListener { get { return (EmptyRemovedListenerComponent)GetComponent(GameComponentsLookup.EmptyRemovedListener); } }
    public bool hasEmptyRemovedListener { get { return HasComponent(GameComponentsLookup.EmptyRemovedListener); } }

    /// <summary>
    /// Attaches the list directly; fails if the component is present.
    /// </summary>
    public void AddEmptyRemovedListener(System.Collections.Generic.List<IEmptyRemovedListener> newValue) {
        var index = GameComponentsLookup.EmptyRemovedListener;
        var component = CreateComponent<EmptyRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component exists.
    /// </summary>
    public void ReplaceEmptyRemovedListener(System.Collections.Generic.List<IEmptyRemovedListener> newValue) {
        var index = GameComponentsLookup.EmptyRemovedListener;
        var component = CreateComponent<EmptyRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEmptyRemovedListener() {
        RemoveComponent(GameComponentsLookup.EmptyRemovedListener);
    }

    /// <summary>
    /// Starts a new list the first time, then keeps appending to the same list on later calls,
    /// always finishing with Replace.
    /// </summary>
    public void AddEmptyRemovedListener(IEmptyRemovedListener value) {
        var listeners = hasEmptyRemovedListener
            ? emptyRemovedListener.value
            : new System.Collections.Generic.List<IEmptyRemovedListener>();
        listeners.Add(value);
        ReplaceEmptyRemovedListener(listeners);
    }

    /// <summary>
    /// Reads the list without a presence check, so the component must exist. Example: [p, q] minus
    /// q leaves [p], which is replaced rather than removed.
    /// </summary>
    public void RemoveEmptyRemovedListener(IEmptyRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = emptyRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveEmptyRemovedListener();
        } else {
            ReplaceEmptyRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Shared fallback for isEnemyLose.
    /// </summary>
    static readonly TelleFen.EnemyLoseComponent enemyLoseComponent = new TelleFen.EnemyLoseComponent();

    /// <summary>
    /// Presence flag. Nothing here prevents isEnemyWin from being set at the same time.
    /// </summary>
    public bool isEnemyLose {
        get { return HasComponent(GameComponentsLookup.EnemyLose); }
        set {
            if (value != isEnemyLose) {
                var index = GameComponentsLookup.EnemyLose;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyLoseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isEnemyWin.
    /// </summary>
    static readonly TelleFen.EnemyWinComponent enemyWinComponent = new TelleFen.EnemyWinComponent();

    /// <summary>
    /// Same guarded toggle as isEnemyLose, on its own component index.
    /// </summary>
    public bool isEnemyWin {
        get { return HasComponent(GameComponentsLookup.EnemyWin); }
        set {
            if (value != isEnemyWin) {
                var index = GameComponentsLookup.EnemyWin;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyWinComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for isExplosiveTile.
    /// </summary>
    static readonly TelleFen.ExplosiveTileComponent explosiveTileComponent = new TelleFen.ExplosiveTileComponent();

    /// <summary>
    /// Setting true adds the ExplosiveTile component, taken from the pool when possible; setting
    /// false removes it.
    /// </summary>
    public bool isExplosiveTile {
        get { return HasComponent(GameComponentsLookup.ExplosiveTile); }
        set {
            if (value != isExplosiveTile) {
                var index = GameComponentsLookup.ExplosiveTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : explosiveTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared fallback for the Falling flag.
    /// </summary>
    static readonly TelleFen.FallingComponent fallingComponent = new TelleFen.FallingComponent();

    /// <summary>
    /// Change-only toggle, so setting it to true on every frame adds the component just once.
    /// </summary>
    public bool isFalling {
        get { return HasComponent(GameComponentsLookup.Falling); }
        set {
            if (value != isFalling) {
                var index = GameComponentsLookup.Falling;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : fallingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds a tile id string and a Vector3 position; read only when hasFindIsolatedIsland is true.
    /// </summary>
    public TelleFen.FindIsolatedIslandComponent findIsolatedIsland { get { return (TelleFen.FindIsolatedIslandComponent)GetComponent(GameComponentsLookup.FindIsolatedIsland); } }
    public bool hasFindIsolatedIsland { get { return HasComponent(GameComponentsLookup.FindIsolatedIsland); } }

    /// <summary>
    /// Both fields are assigned so a pooled component keeps no earlier id or position. This fails
    /// if the component already exists.
    /// </summary>
    public void AddFindIsolatedIsland(string newSourceTileId, UnityEngine.Vector3 newSourcePosition) {
        var index = GameComponentsLookup.FindIsolatedIsland;
        var component = CreateComponent<TelleFen.FindIsolatedIslandComponent>(index);
        component.sourceTileId = newSourceTileId;
        component.sourcePosition = newSourcePosition;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the component with a new id and position together.
    /// </summary>
    public void ReplaceFindIsolatedIsland(string newSourceTileId, UnityEngine.Vector3 newSourcePosition) {
        var index = GameComponentsLookup.FindIsolatedIsland;
        var component = CreateComponent<TelleFen.FindIsolatedIslandComponent>(index);
        component.sourceTileId = newSourceTileId;
        component.sourcePosition = newSourcePosition;
        ReplaceComponent(index, component);
    }

    public void RemoveFindIsolatedIsland() {
        RemoveComponent(GameComponentsLookup.FindIsolatedIsland);
    }

    /// <summary>
    /// Shared fallback for the Finished flag.
    /// </summary>
    static readonly TelleFen.FinishedComponent finishedComponent = new TelleFen.FinishedComponent();

    /// <summary>
    /// Presence flag; removing it returns the instance to the pool for reuse.
    /// </summary>
    public bool isFinished {
        get { return HasComponent(GameComponentsLookup.Finished); }
        set {
            if (value != isFinished) {
                var index = GameComponentsLookup.Finished;
                if (value) {
                    var componentPool = GetComponentPool(index);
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
    /// Direction vector plus a separate float magnitude; check hasForce before reading.
    /// </summary>
    public TelleFen.ForceComponent force { get { return (TelleFen.ForceComponent)GetComponent(GameComponentsLookup.Force); } }
    public bool hasForce { get { return HasComponent(GameComponentsLookup.Force); } }

    /// <summary>
    /// Stores the direction and magnitude as given; nothing here combines or normalizes them. This
    /// fails if Force is already present.
    /// </summary>
    public void AddForce(UnityEngine.Vector3 newDirection, float newMagnitude) {
        var index = GameComponentsLookup.Force;
        var component = CreateComponent<TelleFen.ForceComponent>(index);
        component.direction = newDirection;
        component.magnitude = newMagnitude;
        AddComponent(index, component);
    }

    /// <summary>
    /// Example: ReplaceForce(Vector3.up, 4f) leaves direction (0,1,0) and magnitude 4, whether or
    /// not a Force component existed before.
    /// </summary>
    public void ReplaceForce(UnityEngine.Vector3 newDirection, float newMagnitude) {
        var index = GameComponentsLookup.Force;
        var component = CreateComponent<TelleFen.ForceComponent>(index);
        component.direction = newDirection;
        component.magnitude = newMagnitude;
        ReplaceComponent(index, component);
    }

    public void RemoveForce() {
        RemoveComponent(GameComponentsLookup.Force);
    }

    /// <summary>
    /// List of IGameActivatedListener objects; read only when hasGameActivatedListener is true.
    /// </summary>
    public GameActivatedListenerComponent gameActivatedListener { get { return (GameActivatedListenerComponent)GetComponent(GameComponentsLookup.GameActivatedListener); } }
    public bool hasGameActivatedListener { get { return HasComponent(GameComponentsLookup.GameActivatedListener); } }

    /// <summary>
    /// Attaches the given list; fails if the component already exists.
    /// </summary>
    public void AddGameActivatedListener(System.Collections.Generic.List<IGameActivatedListener> newValue) {
        var index = GameComponentsLookup.GameActivatedListener;
        var component = CreateComponent<GameActivatedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Installs or swaps the whole list.
    /// </summary>
    public void ReplaceGameActivatedListener(System.Collections.Generic.List<IGameActivatedListener> newValue) {
        var index = GameComponentsLookup.GameActivatedListener;
        var component = CreateComponent<GameActivatedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveGameActivatedListener() {
        RemoveComponent(GameComponentsLookup.GameActivatedListener);
    }

    /// <summary>
    /// Reuses the existing list or creates one, appends without a duplicate check, and goes through
    /// Replace so the first call adds the component.
    /// </summary>
    public void AddGameActivatedListener(IGameActivatedListener value) {
        var listeners = hasGameActivatedListener
            ? gameActivatedListener.value
            : new System.Collections.Generic.List<IGameActivatedListener>();
        listeners.Add(value);
        ReplaceGameActivatedListener(listeners);
    }

    /// <summary>
    /// The component must exist before this is called. Only the first equal entry is removed, and
    /// an empty list drops the component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveGameActivatedListener(IGameActivatedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = gameActivatedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveGameActivatedListener();
        } else {
            ReplaceGameActivatedListener(listeners);
        }
    }

    /// <summary>
    /// List of IGameActivatedRemovedListener objects; read only when
    /// hasGameActivatedRemovedListener is true.
    /// </summary>
    public GameActivatedRemovedListenerComponent gameActivatedRemovedListener { get { return (GameActivatedRemovedListenerComponent)GetComponent(GameComponentsLookup.GameActivatedRemovedListener); } }
    public bool hasGameActivatedRemovedListener { get { return HasComponent(GameComponentsLookup.GameActivatedRemovedListener); } }

    /// <summary>
    /// Attaches the caller's list; fails if the component is already present.
    /// </summary>
    public void AddGameActivatedRemovedListener(System.Collections.Generic.List<IGameActivatedRemovedListener> newValue) {
        var index = GameComponentsLookup.GameActivatedRemovedListener;
        var component = CreateComponent<GameActivatedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the list held by the component, or adds the component if it is absent.
    /// </summary>
    public void ReplaceGameActivatedRemovedListener(System.Collections.Generic.List<IGameActivatedRemovedListener> newValue) {
        var index = GameComponentsLookup.GameActivatedRemovedListener;
        var component = CreateComponent<GameActivatedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the whole listener list at once. Entitas treats this as an error if the component is
    /// absent.
    /// </summary>
    public void RemoveGameActivatedRemovedListener() {
        RemoveComponent(GameComponentsLookup.GameActivatedRemovedListener);
    }
}
