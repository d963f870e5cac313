public sealed partial class GameEntity : Entitas.Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    /// <summary>
    /// Builds a ShooterTilePath component and attaches it. CreateComponent gets an instance for
    /// this index, the four fields are filled from the arguments, and AddComponent attaches it.
    /// Entitas's AddComponent refuses an index the entity already has, so use
    /// ReplaceShooterTilePath when a path may already be present. The paths list is stored by
    /// reference, not copied, so later edits the caller makes to that list show up in the attached
    /// component.
    /// </summary>
    public void AddShooterTilePath(System.Collections.Generic.List<UnityEngine.Vector3> newPaths, GameEntity newTargetCell, int newIndex, float newDetectOffset) {
        var index = GameComponentsLookup.ShooterTilePath;
        // CreateComponent may return a pooled instance that still holds values from an earlier
        // use. Assigning every field below keeps an old path list, target cell, index or offset
        // from carrying over.
        var component = (TelleFen.ShooterTilePathComponent)CreateComponent(index, typeof(TelleFen.ShooterTilePathComponent));
        component.paths = newPaths;
        component.targetCell = newTargetCell;
        // The index is stored as given. Nothing here checks it against paths.Count or rejects a
        // negative value, so any range rule belongs to whoever reads the component.
        component.index = newIndex;
        component.detectOffset = newDetectOffset;
        AddComponent(index, component);
    }

    /// <summary>
    /// Fills a fresh instance the same way as AddShooterTilePath but attaches it through
    /// ReplaceComponent. In Entitas, ReplaceComponent adds the component when the index is empty
    /// and otherwise swaps in the new instance, so this works whether or not a path already exists.
    /// </summary>
    public void ReplaceShooterTilePath(System.Collections.Generic.List<UnityEngine.Vector3> newPaths, GameEntity newTargetCell, int newIndex, float newDetectOffset) {
        var index = GameComponentsLookup.ShooterTilePath;
        var component = (TelleFen.ShooterTilePathComponent)CreateComponent(index, typeof(TelleFen.ShooterTilePathComponent));
        component.paths = newPaths;
        component.targetCell = newTargetCell;
        component.index = newIndex;
        component.detectOffset = newDetectOffset;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaches by index with no presence check of its own. Guard the call with the matching
    /// has-property wherever the component may already be gone.
    /// </summary>
    public void RemoveShooterTilePath() {
        RemoveComponent(GameComponentsLookup.ShooterTilePath);
    }

    /// <summary>
    /// Casts whatever is attached at the ShooterTileRemovedListener index. Nothing here checks
    /// presence before the cast, so read hasShooterTileRemovedListener first.
    /// </summary>
    public ShooterTileRemovedListenerComponent shooterTileRemovedListener { get { return (ShooterTileRemovedListenerComponent)GetComponent(GameComponentsLookup.ShooterTileRemovedListener); } }
    public bool hasShooterTileRemovedListener { get { return HasComponent(GameComponentsLookup.ShooterTileRemovedListener); } }

    /// <summary>
    /// Attaches a whole listener list at once, and the list object becomes the one the component
    /// holds. The single-listener overload further down goes through Replace instead, so it does
    /// not depend on whether this component exists yet.
    /// </summary>
    public void AddShooterTileRemovedListener(System.Collections.Generic.List<IShooterTileRemovedListener> newValue) {
        var index = GameComponentsLookup.ShooterTileRemovedListener;
        var component = (ShooterTileRemovedListenerComponent)CreateComponent(index, typeof(ShooterTileRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The same list may be passed back in after it has been mutated in place. The single-listener
    /// helpers rely on this: they edit the held list and then call this method so the entity
    /// registers a replacement.
    /// </summary>
    public void ReplaceShooterTileRemovedListener(System.Collections.Generic.List<IShooterTileRemovedListener> newValue) {
        var index = GameComponentsLookup.ShooterTileRemovedListener;
        var component = (ShooterTileRemovedListenerComponent)CreateComponent(index, typeof(ShooterTileRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the entire listener list in one step. This is also the path the single-listener
    /// remover takes once its list becomes empty.
    /// </summary>
    public void RemoveShooterTileRemovedListener() {
        RemoveComponent(GameComponentsLookup.ShooterTileRemovedListener);
    }

    /// <summary>
    /// Registers one listener. It reuses the list already attached when there is one, otherwise
    /// starts an empty list, appends the listener, and reattaches through Replace. Replace handles
    /// both the first registration and later ones, and it raises a component-replaced change that
    /// observers of this index can react to. Duplicates are not filtered: registering the same
    /// listener twice puts it in the list twice.
    /// </summary>
    public void AddShooterTileRemovedListener(IShooterTileRemovedListener value) {
        var listeners = hasShooterTileRemovedListener
            ? shooterTileRemovedListener.value
            : new System.Collections.Generic.List<IShooterTileRemovedListener>();
        // When the component exists, this list is the same object the current component holds. The
        // append is therefore visible through shooterTileRemovedListener even before the Replace
        // below.
        listeners.Add(value);
        ReplaceShooterTileRemovedListener(listeners);
    }

    /// <summary>
    /// Drops the first matching entry. It then either removes the whole component once the list is
    /// empty or reattaches the shorter list. Example: with [a, b], removing a leaves [b] and
    /// Replace runs; removing b leaves a count of 0, so the component is removed. With
    /// removeComponentWhenEmpty set to false, the component stays with an empty list.
    /// </summary>
    public void RemoveShooterTileRemovedListener(IShooterTileRemovedListener value, bool removeComponentWhenEmpty = true) {
        // There is no has-check before reading the list, so the component must already be
        // attached. A listener that is not in the list makes List.Remove return false, yet the
        // Replace below still runs.
        var listeners = shooterTileRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShooterTileRemovedListener();
        } else {
            ReplaceShooterTileRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Reads the attached ShowBooster component. It is only meaningful when hasShowBooster is true,
    /// because the getter casts without checking.
    /// </summary>
    public TelleFen.ShowBoosterComponent showBooster { get { return (TelleFen.ShowBoosterComponent)GetComponent(GameComponentsLookup.ShowBooster); } }
    public bool hasShowBooster { get { return HasComponent(GameComponentsLookup.ShowBooster); } }

    /// <summary>
    /// Stores only a string id. A null or empty id is attached as given, since nothing here
    /// validates it.
    /// </summary>
    public void AddShowBooster(string newId) {
        var index = GameComponentsLookup.ShowBooster;
        var component = (TelleFen.ShowBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowBoosterComponent));
        component.id = newId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the booster id in place, or adds the component if absent, without the caller first
    /// removing the old one.
    /// </summary>
    public void ReplaceShowBooster(string newId) {
        var index = GameComponentsLookup.ShowBooster;
        var component = (TelleFen.ShowBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowBoosterComponent));
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemoveShowBooster() {
        RemoveComponent(GameComponentsLookup.ShowBooster);
    }

    /// <summary>
    /// Holds the list of IShowBoosterListener entries attached to this entity. The helpers below
    /// keep that list and the component in step.
    /// </summary>
    public ShowBoosterListenerComponent showBoosterListener { get { return (ShowBoosterListenerComponent)GetComponent(GameComponentsLookup.ShowBoosterListener); } }
    public bool hasShowBoosterListener { get { return HasComponent(GameComponentsLookup.ShowBoosterListener); } }

    /// <summary>
    /// The caller's list becomes the component's list as-is, so any entries it already contains,
    /// including duplicates or nulls, are kept.
    /// </summary>
    public void AddShowBoosterListener(System.Collections.Generic.List<IShowBoosterListener> newValue) {
        var index = GameComponentsLookup.ShowBoosterListener;
        var component = (ShowBoosterListenerComponent)CreateComponent(index, typeof(ShowBoosterListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShowBoosterListener(System.Collections.Generic.List<IShowBoosterListener> newValue) {
        var index = GameComponentsLookup.ShowBoosterListener;
        var component = (ShowBoosterListenerComponent)CreateComponent(index, typeof(ShowBoosterListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShowBoosterListener() {
        RemoveComponent(GameComponentsLookup.ShowBoosterListener);
    }

    /// <summary>
    /// Same reuse-or-create pattern as the other listener registrations. If the caller supplied the
    /// original list through AddShowBoosterListener(list), that caller-owned list is the one being
    /// appended to here.
    /// </summary>
    public void AddShowBoosterListener(IShowBoosterListener value) {
        var listeners = hasShowBoosterListener
            ? showBoosterListener.value
            : new System.Collections.Generic.List<IShowBoosterListener>();
        listeners.Add(value);
        ReplaceShowBoosterListener(listeners);
    }

    /// <summary>
    /// If a listener was registered twice, one call removes only one copy, so the component
    /// survives with the other copy still listed.
    /// </summary>
    public void RemoveShowBoosterListener(IShowBoosterListener value, bool removeComponentWhenEmpty = true) {
        var listeners = showBoosterListener.value;
        // Removal is by List.Remove, which matches with the element type's default equality.
        // Passing a different object that compares equal would remove the stored one.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShowBoosterListener();
        } else {
            ReplaceShowBoosterListener(listeners);
        }
    }

    /// <summary>
    /// Reads the ShowButterflyBooster component and its two delays. Check hasShowButterflyBooster
    /// first.
    /// </summary>
    public TelleFen.ShowButterflyBoosterComponent showButterflyBooster { get { return (TelleFen.ShowButterflyBoosterComponent)GetComponent(GameComponentsLookup.ShowButterflyBooster); } }
    public bool hasShowButterflyBooster { get { return HasComponent(GameComponentsLookup.ShowButterflyBooster); } }

    /// <summary>
    /// Stores the effect and actions delays exactly as passed. There is no clamp, so zero or
    /// negative values reach any reader unchanged.
    /// </summary>
    public void AddShowButterflyBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowButterflyBooster;
        var component = (TelleFen.ShowButterflyBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowButterflyBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites both delays on a fresh instance. Replacing with one new delay therefore also
    /// requires passing the other value again.
    /// </summary>
    public void ReplaceShowButterflyBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowButterflyBooster;
        var component = (TelleFen.ShowButterflyBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowButterflyBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        ReplaceComponent(index, component);
    }

    public void RemoveShowButterflyBooster() {
        RemoveComponent(GameComponentsLookup.ShowButterflyBooster);
    }

    /// <summary>
    /// Reads the ShowExplosiveBooster component, which carries the same two delay fields as the
    /// butterfly variant but sits at its own index.
    /// </summary>
    public TelleFen.ShowExplosiveBoosterComponent showExplosiveBooster { get { return (TelleFen.ShowExplosiveBoosterComponent)GetComponent(GameComponentsLookup.ShowExplosiveBooster); } }
    public bool hasShowExplosiveBooster { get { return HasComponent(GameComponentsLookup.ShowExplosiveBooster); } }

    /// <summary>
    /// Attaches the explosive-booster delays. Because this is a separate index, an entity can carry
    /// this and the butterfly or moves booster component at the same time.
    /// </summary>
    public void AddShowExplosiveBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowExplosiveBooster;
        var component = (TelleFen.ShowExplosiveBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowExplosiveBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in new explosive-booster delays through ReplaceComponent, adding the component if it
    /// is not yet attached.
    /// </summary>
    public void ReplaceShowExplosiveBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowExplosiveBooster;
        var component = (TelleFen.ShowExplosiveBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowExplosiveBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        ReplaceComponent(index, component);
    }

    public void RemoveShowExplosiveBooster() {
        RemoveComponent(GameComponentsLookup.ShowExplosiveBooster);
    }

    /// <summary>
    /// Flag property: presence of the component is the whole value. The setter only acts when the
    /// requested state differs from the current one, so setting true twice adds once and setting
    /// false on an absent flag does nothing. That comparison keeps AddComponent and RemoveComponent
    /// from being called in a state they reject.
    /// </summary>
    public bool isShowMoreInventoryBooster {
        get { return HasComponent(GameComponentsLookup.ShowMoreInventoryBooster); }
        set {
            if (value != isShowMoreInventoryBooster) {
                var index = GameComponentsLookup.ShowMoreInventoryBooster;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // When the pool is empty, the fallback is the shared
                    // showMoreInventoryBoosterComponent instance, which may then sit on several
                    // entities at once. Nothing here writes any field into it, so only presence
                    // carries meaning.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showMoreInventoryBoosterComponent;

                    AddComponent(index, component);
                } else {
                    // Turning the flag off goes through RemoveComponent. The component leaves the
                    // entity, and Entitas hands the instance to the index's component pool, which
                    // a later set-to-true may pop.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the ShowMovesBooster component and its two delay values. Check hasShowMovesBooster
    /// first.
    /// </summary>
    public TelleFen.ShowMovesBoosterComponent showMovesBooster { get { return (TelleFen.ShowMovesBoosterComponent)GetComponent(GameComponentsLookup.ShowMovesBooster); } }
    public bool hasShowMovesBooster { get { return HasComponent(GameComponentsLookup.ShowMovesBooster); } }

    /// <summary>
    /// Attaches moves-booster delays in the same shape as the other booster components. The values
    /// are not validated.
    /// </summary>
    public void AddShowMovesBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowMovesBooster;
        var component = (TelleFen.ShowMovesBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowMovesBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both moves-booster delays on a fresh instance; neither value is carried over from
    /// the old one.
    /// </summary>
    public void ReplaceShowMovesBooster(float newEffectDelay, float newActionsDelay) {
        var index = GameComponentsLookup.ShowMovesBooster;
        var component = (TelleFen.ShowMovesBoosterComponent)CreateComponent(index, typeof(TelleFen.ShowMovesBoosterComponent));
        component.effectDelay = newEffectDelay;
        component.actionsDelay = newActionsDelay;
        ReplaceComponent(index, component);
    }

    public void RemoveShowMovesBooster() {
        RemoveComponent(GameComponentsLookup.ShowMovesBooster);
    }

    /// <summary>
    /// Flag for the populating effect, with the same compare-then-toggle setter. It is independent
    /// of the two listener components below, so turning it on does not by itself register any
    /// listener.
    /// </summary>
    public bool isShowPopulatingEffect {
        get { return HasComponent(GameComponentsLookup.ShowPopulatingEffect); }
        set {
            if (value != isShowPopulatingEffect) {
                var index = GameComponentsLookup.ShowPopulatingEffect;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance and otherwise uses the shared
                    // showPopulatingEffectComponent field, the same fallback rule as the other
                    // flags.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showPopulatingEffectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the listeners kept for the populating-effect flag. It is a separate component from the
    /// removed-listener list further down, so each list is added and cleared on its own.
    /// </summary>
    public ShowPopulatingEffectListenerComponent showPopulatingEffectListener { get { return (ShowPopulatingEffectListenerComponent)GetComponent(GameComponentsLookup.ShowPopulatingEffectListener); } }
    public bool hasShowPopulatingEffectListener { get { return HasComponent(GameComponentsLookup.ShowPopulatingEffectListener); } }

    /// <summary>
    /// Attaches a whole IShowPopulatingEffectListener list. The stored reference is the caller's
    /// list object.
    /// </summary>
    public void AddShowPopulatingEffectListener(System.Collections.Generic.List<IShowPopulatingEffectListener> newValue) {
        var index = GameComponentsLookup.ShowPopulatingEffectListener;
        var component = (ShowPopulatingEffectListenerComponent)CreateComponent(index, typeof(ShowPopulatingEffectListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShowPopulatingEffectListener(System.Collections.Generic.List<IShowPopulatingEffectListener> newValue) {
        var index = GameComponentsLookup.ShowPopulatingEffectListener;
        var component = (ShowPopulatingEffectListenerComponent)CreateComponent(index, typeof(ShowPopulatingEffectListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShowPopulatingEffectListener() {
        RemoveComponent(GameComponentsLookup.ShowPopulatingEffectListener);
    }

    /// <summary>
    /// Appends one populating-effect listener to the existing list, or to a new list when none is
    /// attached, then reattaches it through Replace.
    /// </summary>
    public void AddShowPopulatingEffectListener(IShowPopulatingEffectListener value) {
        var listeners = hasShowPopulatingEffectListener
            ? showPopulatingEffectListener.value
            : new System.Collections.Generic.List<IShowPopulatingEffectListener>();
        listeners.Add(value);
        ReplaceShowPopulatingEffectListener(listeners);
    }

    /// <summary>
    /// The component must exist before this is called, because the list is read without a
    /// has-check.
    /// </summary>
    public void RemoveShowPopulatingEffectListener(IShowPopulatingEffectListener value, bool removeComponentWhenEmpty = true) {
        var listeners = showPopulatingEffectListener.value;
        listeners.Remove(value);
        // With the default removeComponentWhenEmpty, taking out the last listener drops the
        // component entirely, and hasShowPopulatingEffectListener turns false.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShowPopulatingEffectListener();
        } else {
            ReplaceShowPopulatingEffectListener(listeners);
        }
    }

    /// <summary>
    /// Holds the listeners kept for removal of the populating-effect flag. It has its own index and
    /// list, separate from the listener list above.
    /// </summary>
    public ShowPopulatingEffectRemovedListenerComponent showPopulatingEffectRemovedListener { get { return (ShowPopulatingEffectRemovedListenerComponent)GetComponent(GameComponentsLookup.ShowPopulatingEffectRemovedListener); } }
    public bool hasShowPopulatingEffectRemovedListener { get { return HasComponent(GameComponentsLookup.ShowPopulatingEffectRemovedListener); } }

    /// <summary>
    /// Attaches a whole IShowPopulatingEffectRemovedListener list, stored by reference.
    /// </summary>
    public void AddShowPopulatingEffectRemovedListener(System.Collections.Generic.List<IShowPopulatingEffectRemovedListener> newValue) {
        var index = GameComponentsLookup.ShowPopulatingEffectRemovedListener;
        var component = (ShowPopulatingEffectRemovedListenerComponent)CreateComponent(index, typeof(ShowPopulatingEffectRemovedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShowPopulatingEffectRemovedListener(System.Collections.Generic.List<IShowPopulatingEffectRemovedListener> newValue) {
        var index = GameComponentsLookup.ShowPopulatingEffectRemovedListener;
        var component = (ShowPopulatingEffectRemovedListenerComponent)CreateComponent(index, typeof(ShowPopulatingEffectRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShowPopulatingEffectRemovedListener() {
        RemoveComponent(GameComponentsLookup.ShowPopulatingEffectRemovedListener);
    }

    /// <summary>
    /// Adds one removed-listener entry. The list is created lazily the first time, so the component
    /// appears on the first registration.
    /// </summary>
    public void AddShowPopulatingEffectRemovedListener(IShowPopulatingEffectRemovedListener value) {
        var listeners = hasShowPopulatingEffectRemovedListener
            ? showPopulatingEffectRemovedListener.value
            : new System.Collections.Generic.List<IShowPopulatingEffectRemovedListener>();
        listeners.Add(value);
        ReplaceShowPopulatingEffectRemovedListener(listeners);
    }

    /// <summary>
    /// Removing a listener that was never added leaves the count unchanged. If the list was already
    /// empty and the component still attached, the count-zero check removes the component on this
    /// call.
    /// </summary>
    public void RemoveShowPopulatingEffectRemovedListener(IShowPopulatingEffectRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = showPopulatingEffectRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveShowPopulatingEffectRemovedListener();
        } else {
            ReplaceShowPopulatingEffectRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Flag for the show-tile state, with the same guarded toggle. When the pool is empty, adding
    /// falls back to the shared showTileComponent field.
    /// </summary>
    public bool isShowTile {
        get { return HasComponent(GameComponentsLookup.ShowTile); }
        set {
            if (value != isShowTile) {
                var index = GameComponentsLookup.ShowTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : showTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Exposes the sound service held on this entity. The value is the instance field of
    /// SoundServiceComponent.
    /// </summary>
    public TelleFen.SoundServiceComponent soundService { get { return (TelleFen.SoundServiceComponent)GetComponent(GameComponentsLookup.SoundService); } }
    public bool hasSoundService { get { return HasComponent(GameComponentsLookup.SoundService); } }

    /// <summary>
    /// Stores the service reference as passed. Null is not rejected here, so a caller reading
    /// soundService.instance can still receive null.
    /// </summary>
    public void AddSoundService(TelleFen.ISoundService newInstance) {
        var index = GameComponentsLookup.SoundService;
        var component = (TelleFen.SoundServiceComponent)CreateComponent(index, typeof(TelleFen.SoundServiceComponent));
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the held service reference. The old service object is only dropped from the component;
    /// nothing here disposes or shuts it down.
    /// </summary>
    public void ReplaceSoundService(TelleFen.ISoundService newInstance) {
        var index = GameComponentsLookup.SoundService;
        var component = (TelleFen.SoundServiceComponent)CreateComponent(index, typeof(TelleFen.SoundServiceComponent));
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveSoundService() {
        RemoveComponent(GameComponentsLookup.SoundService);
    }

    /// <summary>
    /// Flag property for the source marker. The setter touches the entity only on a real change, so
    /// repeated assignments of the same value are harmless.
    /// </summary>
    public bool isSource {
        get { return HasComponent(GameComponentsLookup.Source); }
        set {
            if (value != isSource) {
                var index = GameComponentsLookup.Source;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Reuses a pooled instance if one exists, otherwise the shared sourceComponent
                    // field.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : sourceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Holds the ISourceListener list for this entity. It is a component of its own, independent of
    /// the isSource flag above.
    /// </summary>
    public SourceListenerComponent sourceListener { get { return (SourceListenerComponent)GetComponent(GameComponentsLookup.SourceListener); } }
    public bool hasSourceListener { get { return HasComponent(GameComponentsLookup.SourceListener); } }

    /// <summary>
    /// Attaches the given ISourceListener list as the component's value without copying it.
    /// </summary>
    public void AddSourceListener(System.Collections.Generic.List<ISourceListener> newValue) {
        var index = GameComponentsLookup.SourceListener;
        var component = (SourceListenerComponent)CreateComponent(index, typeof(SourceListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSourceListener(System.Collections.Generic.List<ISourceListener> newValue) {
        var index = GameComponentsLookup.SourceListener;
        var component = (SourceListenerComponent)CreateComponent(index, typeof(SourceListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSourceListener() {
        RemoveComponent(GameComponentsLookup.SourceListener);
    }

    /// <summary>
    /// Registers one source listener by appending to the current list, or a new one, and calling
    /// ReplaceSourceListener so the change is signalled.
    /// </summary>
    public void AddSourceListener(ISourceListener value) {
        var listeners = hasSourceListener
            ? sourceListener.value
            : new System.Collections.Generic.List<ISourceListener>();
        listeners.Add(value);
        ReplaceSourceListener(listeners);
    }

    /// <summary>
    /// Removes one source listener. Pass false for removeComponentWhenEmpty to keep an empty
    /// listener component attached instead of removing it.
    /// </summary>
    public void RemoveSourceListener(ISourceListener value, bool removeComponentWhenEmpty = true) {
        var listeners = sourceListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveSourceListener();
        } else {
            ReplaceSourceListener(listeners);
        }
    }

    /// <summary>
    /// Reads the spawn rule component, which groups the rule data, a layer config id and a
    /// multicolor config list.
    /// </summary>
    public TelleFen.SpawnRuleComponent spawnRule { get { return (TelleFen.SpawnRuleComponent)GetComponent(GameComponentsLookup.SpawnRule); } }
    public bool hasSpawnRule { get { return HasComponent(GameComponentsLookup.SpawnRule); } }

    /// <summary>
    /// All three values are stored as given. The multicolor list is held by reference, so the
    /// caller and the component share it.
    /// </summary>
    public void AddSpawnRule(TelleFen.SpawnRuleData newData, string newLayerConfigId, System.Collections.Generic.List<TelleFen.TileMulticolorConfigData> newMulticolorConfigData) {
        var index = GameComponentsLookup.SpawnRule;
        var component = (TelleFen.SpawnRuleComponent)CreateComponent(index, typeof(TelleFen.SpawnRuleComponent));
        component.data = newData;
        component.layerConfigId = newLayerConfigId;
        component.multicolorConfigData = newMulticolorConfigData;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all three spawn-rule fields together; there is no way here to change just one of
    /// them.
    /// </summary>
    public void ReplaceSpawnRule(TelleFen.SpawnRuleData newData, string newLayerConfigId, System.Collections.Generic.List<TelleFen.TileMulticolorConfigData> newMulticolorConfigData) {
        var index = GameComponentsLookup.SpawnRule;
        var component = (TelleFen.SpawnRuleComponent)CreateComponent(index, typeof(TelleFen.SpawnRuleComponent));
        component.data = newData;
        component.layerConfigId = newLayerConfigId;
        component.multicolorConfigData = newMulticolorConfigData;
        ReplaceComponent(index, component);
    }

    public void RemoveSpawnRule() {
        RemoveComponent(GameComponentsLookup.SpawnRule);
    }

    /// <summary>
    /// Flag for special actions, toggled only on change. When the pool is empty, the shared
    /// specialActionsComponent field is used.
    /// </summary>
    public bool isSpecialActions {
        get { return HasComponent(GameComponentsLookup.SpecialActions); }
        set {
            if (value != isSpecialActions) {
                var index = GameComponentsLookup.SpecialActions;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : specialActionsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag for the special match rule, with the same guarded add and remove as the other marker
    /// properties.
    /// </summary>
    public bool isSpecialMatchRule {
        get { return HasComponent(GameComponentsLookup.SpecialMatchRule); }
        set {
            if (value != isSpecialMatchRule) {
                var index = GameComponentsLookup.SpecialMatchRule;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : specialMatchRuleComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag marking a special tile. Adding pops a pooled instance when available, otherwise uses
    /// the shared specialTileComponent field.
    /// </summary>
    public bool isSpecialTile {
        get { return HasComponent(GameComponentsLookup.SpecialTile); }
        set {
            if (value != isSpecialTile) {
                var index = GameComponentsLookup.SpecialTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : specialTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the match action that links two entities, a source and a special tile. Check
    /// hasSpecialTileMatchAction first.
    /// </summary>
    public TelleFen.SpecialTileMatchActionComponent specialTileMatchAction { get { return (TelleFen.SpecialTileMatchActionComponent)GetComponent(GameComponentsLookup.SpecialTileMatchAction); } }
    public bool hasSpecialTileMatchAction { get { return HasComponent(GameComponentsLookup.SpecialTileMatchAction); } }

    /// <summary>
    /// Keeps direct GameEntity references to the source and the special tile. Nothing here checks
    /// them for null or for whether they are still in use.
    /// </summary>
    public void AddSpecialTileMatchAction(GameEntity newSource, GameEntity newSpecialTile) {
        var index = GameComponentsLookup.SpecialTileMatchAction;
        var component = (TelleFen.SpecialTileMatchActionComponent)CreateComponent(index, typeof(TelleFen.SpecialTileMatchActionComponent));
        component.source = newSource;
        component.specialTile = newSpecialTile;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both linked entities at once on a fresh component instance.
    /// </summary>
    public void ReplaceSpecialTileMatchAction(GameEntity newSource, GameEntity newSpecialTile) {
        var index = GameComponentsLookup.SpecialTileMatchAction;
        var component = (TelleFen.SpecialTileMatchActionComponent)CreateComponent(index, typeof(TelleFen.SpecialTileMatchActionComponent));
        component.source = newSource;
        component.specialTile = newSpecialTile;
        ReplaceComponent(index, component);
    }

    public void RemoveSpecialTileMatchAction() {
        RemoveComponent(GameComponentsLookup.SpecialTileMatchAction);
    }

    /// <summary>
    /// Reads the stage-activation request, which points at the stage entity to act on.
    /// </summary>
    public TelleFen.StageActivateComponent stageActivate { get { return (TelleFen.StageActivateComponent)GetComponent(GameComponentsLookup.StageActivate); } }
    public bool hasStageActivate { get { return HasComponent(GameComponentsLookup.StageActivate); } }

    /// <summary>
    /// Stores the stage entity reference unchecked. A null entity is attached as given.
    /// </summary>
    public void AddStageActivate(GameEntity newStageEntity) {
        var index = GameComponentsLookup.StageActivate;
        var component = (TelleFen.StageActivateComponent)CreateComponent(index, typeof(TelleFen.StageActivateComponent));
        component.stageEntity = newStageEntity;
        AddComponent(index, component);
    }

    public void ReplaceStageActivate(GameEntity newStageEntity) {
        var index = GameComponentsLookup.StageActivate;
        var component = (TelleFen.StageActivateComponent)CreateComponent(index, typeof(TelleFen.StageActivateComponent));
        component.stageEntity = newStageEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveStageActivate() {
        RemoveComponent(GameComponentsLookup.StageActivate);
    }

    /// <summary>
    /// Reads the stage-adjust request. Note that its field is named stage, not stageEntity like the
    /// activate and destroy components.
    /// </summary>
    public TelleFen.StageAdjustComponent stageAdjust { get { return (TelleFen.StageAdjustComponent)GetComponent(GameComponentsLookup.StageAdjust); } }
    public bool hasStageAdjust { get { return HasComponent(GameComponentsLookup.StageAdjust); } }

    /// <summary>
    /// Attaches an adjust request that holds the given stage entity.
    /// </summary>
    public void AddStageAdjust(GameEntity newStage) {
        var index = GameComponentsLookup.StageAdjust;
        var component = (TelleFen.StageAdjustComponent)CreateComponent(index, typeof(TelleFen.StageAdjustComponent));
        component.stage = newStage;
        AddComponent(index, component);
    }

    public void ReplaceStageAdjust(GameEntity newStage) {
        var index = GameComponentsLookup.StageAdjust;
        var component = (TelleFen.StageAdjustComponent)CreateComponent(index, typeof(TelleFen.StageAdjustComponent));
        component.stage = newStage;
        ReplaceComponent(index, component);
    }

    public void RemoveStageAdjust() {
        RemoveComponent(GameComponentsLookup.StageAdjust);
    }

    /// <summary>
    /// Flag marking an entity as a stage. The add path falls back to the shared stageComponent
    /// field when the pool is empty.
    /// </summary>
    public bool isStage {
        get { return HasComponent(GameComponentsLookup.Stage); }
        set {
            if (value != isStage) {
                var index = GameComponentsLookup.Stage;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : stageComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the stage-creation request, which carries only a stage id string.
    /// </summary>
    public TelleFen.StageCreateComponent stageCreate { get { return (TelleFen.StageCreateComponent)GetComponent(GameComponentsLookup.StageCreate); } }
    public bool hasStageCreate { get { return HasComponent(GameComponentsLookup.StageCreate); } }

    /// <summary>
    /// Stores the stage id without validation, so null or unknown ids are attached as given.
    /// </summary>
    public void AddStageCreate(string newStageId) {
        var index = GameComponentsLookup.StageCreate;
        var component = (TelleFen.StageCreateComponent)CreateComponent(index, typeof(TelleFen.StageCreateComponent));
        component.stageId = newStageId;
        AddComponent(index, component);
    }

    public void ReplaceStageCreate(string newStageId) {
        var index = GameComponentsLookup.StageCreate;
        var component = (TelleFen.StageCreateComponent)CreateComponent(index, typeof(TelleFen.StageCreateComponent));
        component.stageId = newStageId;
        ReplaceComponent(index, component);
    }

    public void RemoveStageCreate() {
        RemoveComponent(GameComponentsLookup.StageCreate);
    }

    /// <summary>
    /// Reads the stage-destroy request and the stage entity it refers to.
    /// </summary>
    public TelleFen.StageDestroyComponent stageDestroy { get { return (TelleFen.StageDestroyComponent)GetComponent(GameComponentsLookup.StageDestroy); } }
    public bool hasStageDestroy { get { return HasComponent(GameComponentsLookup.StageDestroy); } }

    /// <summary>
    /// Attaches a destroy request for the given stage entity. Because it is a separate index, an
    /// entity can hold activate, adjust and destroy requests at the same time.
    /// </summary>
    public void AddStageDestroy(GameEntity newStageEntity) {
        var index = GameComponentsLookup.StageDestroy;
        var component = (TelleFen.StageDestroyComponent)CreateComponent(index, typeof(TelleFen.StageDestroyComponent));
        component.stageEntity = newStageEntity;
        AddComponent(index, component);
    }

    public void ReplaceStageDestroy(GameEntity newStageEntity) {
        var index = GameComponentsLookup.StageDestroy;
        var component = (TelleFen.StageDestroyComponent)CreateComponent(index, typeof(TelleFen.StageDestroyComponent));
        component.stageEntity = newStageEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveStageDestroy() {
        RemoveComponent(GameComponentsLookup.StageDestroy);
    }

    /// <summary>
    /// Flag marking a stage element, toggled only when the requested value differs from the current
    /// one.
    /// </summary>
    public bool isStageElement {
        get { return HasComponent(GameComponentsLookup.StageElement); }
        set {
            if (value != isStageElement) {
                var index = GameComponentsLookup.StageElement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : stageElementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the element data component, whose type is StageElementData rather than a name ending
    /// in Component. It holds a resource path and an id.
    /// </summary>
    public TelleFen.StageElementData stageElementData { get { return (TelleFen.StageElementData)GetComponent(GameComponentsLookup.StageElementData); } }
    public bool hasStageElementData { get { return HasComponent(GameComponentsLookup.StageElementData); } }

    /// <summary>
    /// Stores both strings as passed, with no check that the resource path or id is non-empty.
    /// </summary>
    public void AddStageElementData(string newResourcePath, string newId) {
        var index = GameComponentsLookup.StageElementData;
        var component = (TelleFen.StageElementData)CreateComponent(index, typeof(TelleFen.StageElementData));
        component.resourcePath = newResourcePath;
        component.id = newId;
        AddComponent(index, component);
    }

    public void ReplaceStageElementData(string newResourcePath, string newId) {
        var index = GameComponentsLookup.StageElementData;
        var component = (TelleFen.StageElementData)CreateComponent(index, typeof(TelleFen.StageElementData));
        component.resourcePath = newResourcePath;
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemoveStageElementData() {
        RemoveComponent(GameComponentsLookup.StageElementData);
    }

    /// <summary>
    /// Holds the IStageElementListener list for this entity.
    /// </summary>
    public StageElementListenerComponent stageElementListener { get { return (StageElementListenerComponent)GetComponent(GameComponentsLookup.StageElementListener); } }
    public bool hasStageElementListener { get { return HasComponent(GameComponentsLookup.StageElementListener); } }

    public void AddStageElementListener(System.Collections.Generic.List<IStageElementListener> newValue) {
        var index = GameComponentsLookup.StageElementListener;
        var component = (StageElementListenerComponent)CreateComponent(index, typeof(StageElementListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceStageElementListener(System.Collections.Generic.List<IStageElementListener> newValue) {
        var index = GameComponentsLookup.StageElementListener;
        var component = (StageElementListenerComponent)CreateComponent(index, typeof(StageElementListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStageElementListener() {
        RemoveComponent(GameComponentsLookup.StageElementListener);
    }

    /// <summary>
    /// Adds one stage-element listener. The first call creates the list and the component, and
    /// later calls append to that same list.
    /// </summary>
    public void AddStageElementListener(IStageElementListener value) {
        var listeners = hasStageElementListener
            ? stageElementListener.value
            : new System.Collections.Generic.List<IStageElementListener>();
        listeners.Add(value);
        ReplaceStageElementListener(listeners);
    }

    /// <summary>
    /// The listener component must already be attached. Removing the last entry removes the
    /// component unless removeComponentWhenEmpty is false.
    /// </summary>
    public void RemoveStageElementListener(IStageElementListener value, bool removeComponentWhenEmpty = true) {
        var listeners = stageElementListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveStageElementListener();
        } else {
            ReplaceStageElementListener(listeners);
        }
    }

    /// <summary>
    /// Flag for stage initialization. The add path reuses a pooled instance or the shared
    /// stageInitializeComponent field.
    /// </summary>
    public bool isStageInitialize {
        get { return HasComponent(GameComponentsLookup.StageInitialize); }
        set {
            if (value != isStageInitialize) {
                var index = GameComponentsLookup.StageInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : stageInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reads the obstacle data component, which carries a sound config, a resource path and an id.
    /// </summary>
    public TelleFen.StageObstacleData stageObstacleData { get { return (TelleFen.StageObstacleData)GetComponent(GameComponentsLookup.StageObstacleData); } }
    public bool hasStageObstacleData { get { return HasComponent(GameComponentsLookup.StageObstacleData); } }

    /// <summary>
    /// Stores the sound config, resource path and id exactly as given. None of the three is
    /// validated here.
    /// </summary>
    public void AddStageObstacleData(TelleFen.StageObstacleSoundConfigData newSoundConfig, string newResourcePath, string newId) {
        var index = GameComponentsLookup.StageObstacleData;
        var component = (TelleFen.StageObstacleData)CreateComponent(index, typeof(TelleFen.StageObstacleData));
        component.soundConfig = newSoundConfig;
        component.resourcePath = newResourcePath;
        component.id = newId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all three obstacle fields together on a fresh instance.
    /// </summary>
    public void ReplaceStageObstacleData(TelleFen.StageObstacleSoundConfigData newSoundConfig, string newResourcePath, string newId) {
        var index = GameComponentsLookup.StageObstacleData;
        var component = (TelleFen.StageObstacleData)CreateComponent(index, typeof(TelleFen.StageObstacleData));
        component.soundConfig = newSoundConfig;
        component.resourcePath = newResourcePath;
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemoveStageObstacleData() {
        RemoveComponent(GameComponentsLookup.StageObstacleData);
    }

    /// <summary>
    /// Only reading and presence checking for StartDelayedMatch appear here. The cast assumes the
    /// component is attached, so test hasStartDelayedMatch before reading it.
    /// </summary>
    public TelleFen.StartDelayedMatchComponent startDelayedMatch { get { return (TelleFen.StartDelayedMatchComponent)GetComponent(GameComponentsLookup.StartDelayedMatch); } }
    public bool hasStartDelayedMatch { get { return HasComponent(GameComponentsLookup.StartDelayedMatch); } }
}
