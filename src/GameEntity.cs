public sealed partial class GameEntity : Entitas.Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    public TelleFen.AccelerationComponent acceleration { get { return (TelleFen.AccelerationComponent)GetComponent(18); } }
    public bool hasAcceleration { get { return HasComponent(18); } }

    /// <summary>
    /// Adds the acceleration component at slot 18. The entity must not already hold that slot,
    /// because Entitas's AddComponent rejects a second component there. To change an existing
    /// value, call ReplaceAcceleration instead.
    /// </summary>
    public void AddAcceleration(float newValue) {
        // Slot 18 is the index that the getter, the has-check and all three mutators share. If one
        // of them changes and the others don't, they read and write different components.
        var index = 18;
        // CreateComponent takes a free instance from the slot's pool when there is one. A recycled
        // instance can still hold an old value until the next line sets it.
        var component = CreateComponent<TelleFen.AccelerationComponent>(index);
        // The value is set before AddComponent, so groups and systems that react to the add
        // already see the new number, not a stale or default one.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component instead of changing the current one, so replace observers get both
    /// the previous and the new instance. Entitas's ReplaceComponent also adds the component when
    /// the entity has none at slot 18.
    /// </summary>
    public void ReplaceAcceleration(float newValue) {
        var index = 18;
        var component = CreateComponent<TelleFen.AccelerationComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas rejects removing a component that is not present. Check hasAcceleration first when
    /// that is not certain.
    /// </summary>
    public void RemoveAcceleration() {
        RemoveComponent(18);
    }

    /// <summary>
    /// A flag component: its presence at slot 19 is the whole state, so the getter is only a
    /// presence test and the setter adds or removes the component.
    /// </summary>
    public bool wasActionApplied {
        get { return HasComponent(19); }
        set {
            // This guard makes repeated assignments harmless. Setting true twice would otherwise
            // call AddComponent on an occupied slot, and setting false twice would remove a
            // component that is no longer there.
            if (value != wasActionApplied) {
                var index = 19;
                if (value) {
                    // The pool holds instances handed back by earlier removals from slot 19. A
                    // flag carries no data, so a popped instance needs no reset before reuse.
                    var componentPool = GetComponentPool(index);
                    // When the pool is empty, the code uses the actionAppliedComponent field
                    // instead of allocating, so no new instance is ever created for this flag.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : actionAppliedComponent;

                    AddComponent(index, component);
                } else {
                    // Removal hands the component back to the slot's pool, so the next true
                    // assignment can pop it again.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This flag follows the same add-or-remove pattern at slot 20. The entity's IActivatedEntity
    /// interface is listed on the class, and activatedComponent is the fallback instance when the
    /// pool is empty.
    /// </summary>
    public bool isActivated {
        get { return HasComponent(20); }
        set {
            if (value != isActivated) {
                var index = 20;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : activatedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 21. Assigning the value it already has does nothing, so repeated
    /// assignments trigger no extra add or remove events.
    /// </summary>
    public bool isActive {
        get { return HasComponent(21); }
        set {
            if (value != isActive) {
                var index = 21;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : activeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 0 holds a list of IActiveListener. The single-listener helpers below change this same
    /// list object in place instead of copying it.
    /// </summary>
    public ActiveListenerComponent activeListener { get { return (ActiveListenerComponent)GetComponent(0); } }
    public bool hasActiveListener { get { return HasComponent(0); } }

    /// <summary>
    /// Expects slot 0 to be empty. The overload that takes one IActiveListener works whether or not
    /// the component already exists, so it is the usual way to register.
    /// </summary>
    public void AddActiveListener(System.Collections.Generic.List<IActiveListener> newValue) {
        var index = 0;
        var component = CreateComponent<ActiveListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores the given list reference as it is, so any later change the caller makes to that list
    /// also changes what the component holds.
    /// </summary>
    public void ReplaceActiveListener(System.Collections.Generic.List<IActiveListener> newValue) {
        var index = 0;
        var component = CreateComponent<ActiveListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActiveListener() {
        RemoveComponent(0);
    }

    /// <summary>
    /// Appends to the existing list, or to a new one when slot 0 is empty, then calls Replace. The
    /// Replace call is what notifies observers, because mutating the list alone raises no event.
    /// For example, with one listener present, adding a second leaves one list of two entries and
    /// raises one replace.
    /// </summary>
    public void AddActiveListener(IActiveListener value) {
        var listeners = hasActiveListener
            ? activeListener.value
            : new System.Collections.Generic.List<IActiveListener>();
        // List.Add does not check for duplicates. A listener registered twice appears twice and
        // must be removed twice.
        listeners.Add(value);
        ReplaceActiveListener(listeners);
    }

    /// <summary>
    /// Reads the list without checking, so the entity must already have the active listener
    /// component. For example, with one listener left and removeComponentWhenEmpty true, the list
    /// becomes empty and slot 0 is removed. With false, the slot is replaced with the empty list
    /// and stays.
    /// </summary>
    public void RemoveActiveListener(IActiveListener value, bool removeComponentWhenEmpty = true) {
        var listeners = activeListener.value;
        // List.Remove drops only the first matching entry and does nothing when the listener is
        // absent. Either way the code below still replaces or removes the component.
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActiveListener();
        } else {
            ReplaceActiveListener(listeners);
        }
    }

    /// <summary>
    /// Slot 1 holds the IActiveRemovedListener list, separate from the slot-0 list, so the two
    /// kinds of listener are registered and removed independently.
    /// </summary>
    public ActiveRemovedListenerComponent activeRemovedListener { get { return (ActiveRemovedListenerComponent)GetComponent(1); } }
    public bool hasActiveRemovedListener { get { return HasComponent(1); } }

    public void AddActiveRemovedListener(System.Collections.Generic.List<IActiveRemovedListener> newValue) {
        var index = 1;
        var component = CreateComponent<ActiveRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceActiveRemovedListener(System.Collections.Generic.List<IActiveRemovedListener> newValue) {
        var index = 1;
        var component = CreateComponent<ActiveRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActiveRemovedListener() {
        RemoveComponent(1);
    }

    /// <summary>
    /// Same add-then-replace pattern as the active-listener helper. A missing component is created
    /// with a new list, and an existing list is mutated and then replaced, so observers still fire.
    /// </summary>
    public void AddActiveRemovedListener(IActiveRemovedListener value) {
        var listeners = hasActiveRemovedListener
            ? activeRemovedListener.value
            : new System.Collections.Generic.List<IActiveRemovedListener>();
        listeners.Add(value);
        ReplaceActiveRemovedListener(listeners);
    }

    /// <summary>
    /// Requires slot 1 to be present. With removeComponentWhenEmpty left at true, taking out the
    /// last listener deletes the component, and any other case keeps it, possibly holding an empty
    /// list.
    /// </summary>
    public void RemoveActiveRemovedListener(IActiveRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = activeRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveActiveRemovedListener();
        } else {
            ReplaceActiveRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Presence flag at slot 22, with addMovesTileComponent as the fallback instance when the pool
    /// is empty.
    /// </summary>
    public bool isAddMovesTile {
        get { return HasComponent(22); }
        set {
            if (value != isAddMovesTile) {
                var index = 22;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : addMovesTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 23. Setting it false returns the instance to the pool for the next
    /// true assignment.
    /// </summary>
    public bool isAICellVisited {
        get { return HasComponent(23); }
        set {
            if (value != isAICellVisited) {
                var index = 23;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aICellVisitedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 24, with the same guard against a duplicate add or a double remove.
    /// </summary>
    public bool isAICleanCells {
        get { return HasComponent(24); }
        set {
            if (value != isAICleanCells) {
                var index = 24;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aICleanCellsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 25 stores only a reference to another GameEntity. Nothing here tracks that entity's
    /// lifecycle, so the reference is whatever was last set.
    /// </summary>
    public TelleFen.AIMatcherCellComponent aIMatcherCell { get { return (TelleFen.AIMatcherCellComponent)GetComponent(25); } }
    public bool hasAIMatcherCell { get { return HasComponent(25); } }

    /// <summary>
    /// Must not be called when slot 25 is already filled. ReplaceAIMatcherCell handles both the
    /// present and the absent case.
    /// </summary>
    public void AddAIMatcherCell(GameEntity newMatcher) {
        var index = 25;
        var component = CreateComponent<TelleFen.AIMatcherCellComponent>(index);
        component.matcher = newMatcher;
        AddComponent(index, component);
    }

    public void ReplaceAIMatcherCell(GameEntity newMatcher) {
        var index = 25;
        var component = CreateComponent<TelleFen.AIMatcherCellComponent>(index);
        component.matcher = newMatcher;
        ReplaceComponent(index, component);
    }

    public void RemoveAIMatcherCell() {
        RemoveComponent(25);
    }

    /// <summary>
    /// Presence flag at slot 26, with aimComponent as the fallback instance.
    /// </summary>
    public bool isAim {
        get { return HasComponent(26); }
        set {
            if (value != isAim) {
                var index = 26;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aimComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.AimHelperComponent aimHelper { get { return (TelleFen.AimHelperComponent)GetComponent(27); } }
    public bool hasAimHelper { get { return HasComponent(27); } }

    /// <summary>
    /// Sets both radius and range before the add, so observers never see one field updated without
    /// the other.
    /// </summary>
    public void AddAimHelper(float newRadius, int newRange) {
        var index = 27;
        var component = CreateComponent<TelleFen.AimHelperComponent>(index);
        component.radius = newRadius;
        component.range = newRange;
        AddComponent(index, component);
    }

    /// <summary>
    /// Always writes both fields. To change only the radius, pass the current range back in from
    /// aimHelper.range.
    /// </summary>
    public void ReplaceAimHelper(float newRadius, int newRange) {
        var index = 27;
        var component = CreateComponent<TelleFen.AimHelperComponent>(index);
        component.radius = newRadius;
        component.range = newRange;
        ReplaceComponent(index, component);
    }

    public void RemoveAimHelper() {
        RemoveComponent(27);
    }

    /// <summary>
    /// Presence flag at slot 28, kept apart from the isAim flag at slot 26, so an entity can carry
    /// either one, both or neither.
    /// </summary>
    public bool isAiming {
        get { return HasComponent(28); }
        set {
            if (value != isAiming) {
                var index = 28;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aimingComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.AimSectionsComponent aimSections { get { return (TelleFen.AimSectionsComponent)GetComponent(29); } }
    public bool hasAimSections { get { return HasComponent(29); } }

    /// <summary>
    /// Stores the list of section entities by reference. Changing that list later does not raise an
    /// event unless ReplaceAimSections is called again.
    /// </summary>
    public void AddAimSections(System.Collections.Generic.List<GameEntity> newSections) {
        var index = 29;
        var component = CreateComponent<TelleFen.AimSectionsComponent>(index);
        component.sections = newSections;
        AddComponent(index, component);
    }

    public void ReplaceAimSections(System.Collections.Generic.List<GameEntity> newSections) {
        var index = 29;
        var component = CreateComponent<TelleFen.AimSectionsComponent>(index);
        component.sections = newSections;
        ReplaceComponent(index, component);
    }

    public void RemoveAimSections() {
        RemoveComponent(29);
    }

    public TelleFen.AISimulatedMimeticColorsComponent aISimulatedMimeticColors { get { return (TelleFen.AISimulatedMimeticColorsComponent)GetComponent(30); } }
    public bool hasAISimulatedMimeticColors { get { return HasComponent(30); } }

    /// <summary>
    /// Stores the colour list by reference, so later edits to that list are visible through
    /// aISimulatedMimeticColors.colors without any notification.
    /// </summary>
    public void AddAISimulatedMimeticColors(System.Collections.Generic.List<TelleFen.TileColor> newColors) {
        var index = 30;
        var component = CreateComponent<TelleFen.AISimulatedMimeticColorsComponent>(index);
        component.colors = newColors;
        AddComponent(index, component);
    }

    public void ReplaceAISimulatedMimeticColors(System.Collections.Generic.List<TelleFen.TileColor> newColors) {
        var index = 30;
        var component = CreateComponent<TelleFen.AISimulatedMimeticColorsComponent>(index);
        component.colors = newColors;
        ReplaceComponent(index, component);
    }

    public void RemoveAISimulatedMimeticColors() {
        RemoveComponent(30);
    }

    /// <summary>
    /// Slots 31, 32 and 33 each hold their own sourceId string. An entity can carry any combination
    /// of the three at once, and each one is added, replaced and removed on its own.
    /// </summary>
    public TelleFen.AITileIsolatedMatchedComponent aITileIsolatedMatched { get { return (TelleFen.AITileIsolatedMatchedComponent)GetComponent(31); } }
    public bool hasAITileIsolatedMatched { get { return HasComponent(31); } }

    /// <summary>
    /// The string is stored as given. Null or empty is not rejected here.
    /// </summary>
    public void AddAITileIsolatedMatched(string newSourceId) {
        var index = 31;
        var component = CreateComponent<TelleFen.AITileIsolatedMatchedComponent>(index);
        component.sourceId = newSourceId;
        AddComponent(index, component);
    }

    public void ReplaceAITileIsolatedMatched(string newSourceId) {
        var index = 31;
        var component = CreateComponent<TelleFen.AITileIsolatedMatchedComponent>(index);
        component.sourceId = newSourceId;
        ReplaceComponent(index, component);
    }

    public void RemoveAITileIsolatedMatched() {
        RemoveComponent(31);
    }

    public TelleFen.AITileMatchedComponent aITileMatched { get { return (TelleFen.AITileMatchedComponent)GetComponent(32); } }
    public bool hasAITileMatched { get { return HasComponent(32); } }

    public void AddAITileMatched(string newSourceId) {
        var index = 32;
        var component = CreateComponent<TelleFen.AITileMatchedComponent>(index);
        component.sourceId = newSourceId;
        AddComponent(index, component);
    }

    public void ReplaceAITileMatched(string newSourceId) {
        var index = 32;
        var component = CreateComponent<TelleFen.AITileMatchedComponent>(index);
        component.sourceId = newSourceId;
        ReplaceComponent(index, component);
    }

    public void RemoveAITileMatched() {
        RemoveComponent(32);
    }

    public TelleFen.AITileNearbyMatchedComponent aITileNearbyMatched { get { return (TelleFen.AITileNearbyMatchedComponent)GetComponent(33); } }
    public bool hasAITileNearbyMatched { get { return HasComponent(33); } }

    public void AddAITileNearbyMatched(string newSourceId) {
        var index = 33;
        var component = CreateComponent<TelleFen.AITileNearbyMatchedComponent>(index);
        component.sourceId = newSourceId;
        AddComponent(index, component);
    }

    public void ReplaceAITileNearbyMatched(string newSourceId) {
        var index = 33;
        var component = CreateComponent<TelleFen.AITileNearbyMatchedComponent>(index);
        component.sourceId = newSourceId;
        ReplaceComponent(index, component);
    }

    public void RemoveAITileNearbyMatched() {
        RemoveComponent(33);
    }

    /// <summary>
    /// Presence flag at slot 34, separate from the cell-visited flag at slot 23.
    /// </summary>
    public bool isAITileVisited {
        get { return HasComponent(34); }
        set {
            if (value != isAITileVisited) {
                var index = 34;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : aITileVisitedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 35. Assigning the value it already holds does nothing.
    /// </summary>
    public bool isAlmostThereShowed {
        get { return HasComponent(35); }
        set {
            if (value != isAlmostThereShowed) {
                var index = 35;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : almostThereShowedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 36 holds one int. To change it and notify observers, call ReplaceAmount, because
    /// writing amount.value directly raises no replace event.
    /// </summary>
    public TelleFen.AmountComponent amount { get { return (TelleFen.AmountComponent)GetComponent(36); } }
    public bool hasAmount { get { return HasComponent(36); } }

    public void AddAmount(int newValue) {
        var index = 36;
        var component = CreateComponent<TelleFen.AmountComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAmount(int newValue) {
        var index = 36;
        var component = CreateComponent<TelleFen.AmountComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAmount() {
        RemoveComponent(36);
    }

    /// <summary>
    /// Slot 2 holds the IAmountListener list, used by the same add, replace and remove helpers as
    /// the other listener slots.
    /// </summary>
    public AmountListenerComponent amountListener { get { return (AmountListenerComponent)GetComponent(2); } }
    public bool hasAmountListener { get { return HasComponent(2); } }

    public void AddAmountListener(System.Collections.Generic.List<IAmountListener> newValue) {
        var index = 2;
        var component = CreateComponent<AmountListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAmountListener(System.Collections.Generic.List<IAmountListener> newValue) {
        var index = 2;
        var component = CreateComponent<AmountListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAmountListener() {
        RemoveComponent(2);
    }

    /// <summary>
    /// Creates the list on the first registration and mutates it afterwards. Each call ends in a
    /// replace, even when the list already existed.
    /// </summary>
    public void AddAmountListener(IAmountListener value) {
        var listeners = hasAmountListener
            ? amountListener.value
            : new System.Collections.Generic.List<IAmountListener>();
        listeners.Add(value);
        ReplaceAmountListener(listeners);
    }

    /// <summary>
    /// The entity must already have slot 2. If the listener is not in the list, nothing is removed,
    /// but the component is still replaced, or removed when the list is already empty and the flag
    /// is true.
    /// </summary>
    public void RemoveAmountListener(IAmountListener value, bool removeComponentWhenEmpty = true) {
        var listeners = amountListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAmountListener();
        } else {
            ReplaceAmountListener(listeners);
        }
    }

    /// <summary>
    /// Slot 353 holds an analytics service instance from the Priravex.BSM namespace and uses the
    /// same cast-and-check pattern as the other slots.
    /// </summary>
    public Priravex.BSM.AnalyticsServiceComponent analyticsService { get { return (Priravex.BSM.AnalyticsServiceComponent)GetComponent(353); } }
    public bool hasAnalyticsService { get { return HasComponent(353); } }

    /// <summary>
    /// Puts a service object on an entity. The component keeps only the reference it is given, and
    /// null is not rejected.
    /// </summary>
    public void AddAnalyticsService(Priravex.BSM.IAnalyticsService newInstance) {
        var index = 353;
        var component = CreateComponent<Priravex.BSM.AnalyticsServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceAnalyticsService(Priravex.BSM.IAnalyticsService newInstance) {
        var index = 353;
        var component = CreateComponent<Priravex.BSM.AnalyticsServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveAnalyticsService() {
        RemoveComponent(353);
    }

    /// <summary>
    /// Slot 37 stores an animation name as a string. It is separate from the animator controller at
    /// slot 38.
    /// </summary>
    public TelleFen.AnimationComponent animation { get { return (TelleFen.AnimationComponent)GetComponent(37); } }
    public bool hasAnimation { get { return HasComponent(37); } }

    public void AddAnimation(string newAnimation) {
        var index = 37;
        var component = CreateComponent<TelleFen.AnimationComponent>(index);
        component.animation = newAnimation;
        AddComponent(index, component);
    }

    public void ReplaceAnimation(string newAnimation) {
        var index = 37;
        var component = CreateComponent<TelleFen.AnimationComponent>(index);
        component.animation = newAnimation;
        ReplaceComponent(index, component);
    }

    public void RemoveAnimation() {
        RemoveComponent(37);
    }

    /// <summary>
    /// Slot 38 stores an IAnimatorController reference. Replacing it swaps the reference and
    /// notifies observers with the old and new components.
    /// </summary>
    public TelleFen.AnimatorComponent animator { get { return (TelleFen.AnimatorComponent)GetComponent(38); } }
    public bool hasAnimator { get { return HasComponent(38); } }

    public void AddAnimator(TelleFen.IAnimatorController newInstance) {
        var index = 38;
        var component = CreateComponent<TelleFen.AnimatorComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceAnimator(TelleFen.IAnimatorController newInstance) {
        var index = 38;
        var component = CreateComponent<TelleFen.AnimatorComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveAnimator() {
        RemoveComponent(38);
    }

    /// <summary>
    /// Slot 39 stores an IApplicationService reference in the instance field.
    /// </summary>
    public TelleFen.ApplicationServiceComponent applicationService { get { return (TelleFen.ApplicationServiceComponent)GetComponent(39); } }
    public bool hasApplicationService { get { return HasComponent(39); } }

    public void AddApplicationService(TelleFen.IApplicationService newInstance) {
        var index = 39;
        var component = CreateComponent<TelleFen.ApplicationServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceApplicationService(TelleFen.IApplicationService newInstance) {
        var index = 39;
        var component = CreateComponent<TelleFen.ApplicationServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveApplicationService() {
        RemoveComponent(39);
    }

    /// <summary>
    /// Presence flag at slot 40, one of three booster flags at slots 40 to 42 that are set
    /// independently of each other.
    /// </summary>
    public bool isApplyButterflyBooster {
        get { return HasComponent(40); }
        set {
            if (value != isApplyButterflyBooster) {
                var index = 40;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : applyButterflyBoosterComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 41, with applyExplosiveBoosterComponent as the fallback instance.
    /// </summary>
    public bool isApplyExplosiveBooster {
        get { return HasComponent(41); }
        set {
            if (value != isApplyExplosiveBooster) {
                var index = 41;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : applyExplosiveBoosterComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 42, with applyMovesBoosterComponent as the fallback instance.
    /// </summary>
    public bool isApplyMovesBooster {
        get { return HasComponent(42); }
        set {
            if (value != isApplyMovesBooster) {
                var index = 42;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : applyMovesBoosterComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The property name differs from its fallback field, applySpecialActionsComponent. Only slot
    /// 43 ties them together, so a rename must keep the index the same.
    /// </summary>
    public bool canApplySpecialActions {
        get { return HasComponent(43); }
        set {
            if (value != canApplySpecialActions) {
                var index = 43;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : applySpecialActionsComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 44 stores the asset name string in the name field.
    /// </summary>
    public TelleFen.AssetComponent asset { get { return (TelleFen.AssetComponent)GetComponent(44); } }
    public bool hasAsset { get { return HasComponent(44); } }

    public void AddAsset(string newName) {
        var index = 44;
        var component = CreateComponent<TelleFen.AssetComponent>(index);
        component.name = newName;
        AddComponent(index, component);
    }

    public void ReplaceAsset(string newName) {
        var index = 44;
        var component = CreateComponent<TelleFen.AssetComponent>(index);
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(44);
    }

    /// <summary>
    /// Slots 45 and 46 each hold a GameEntity reference, so an entity can link to one entity
    /// through attached and to another through attachedTile at the same time.
    /// </summary>
    public TelleFen.AttachedComponent attached { get { return (TelleFen.AttachedComponent)GetComponent(45); } }
    public bool hasAttached { get { return HasComponent(45); } }

    /// <summary>
    /// Fails if slot 45 is already filled. Use ReplaceAttached to point at a different entity.
    /// </summary>
    public void AddAttached(GameEntity newEntity) {
        var index = 45;
        var component = CreateComponent<TelleFen.AttachedComponent>(index);
        component.entity = newEntity;
        AddComponent(index, component);
    }

    public void ReplaceAttached(GameEntity newEntity) {
        var index = 45;
        var component = CreateComponent<TelleFen.AttachedComponent>(index);
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveAttached() {
        RemoveComponent(45);
    }

    public TelleFen.AttachedTileComponent attachedTile { get { return (TelleFen.AttachedTileComponent)GetComponent(46); } }
    public bool hasAttachedTile { get { return HasComponent(46); } }

    /// <summary>
    /// Stores the tile entity reference in slot 46. It does not check that the given entity is a
    /// tile or is not null.
    /// </summary>
    public void AddAttachedTile(GameEntity newEntity) {
        var index = 46;
        var component = CreateComponent<TelleFen.AttachedTileComponent>(index);
        component.entity = newEntity;
        AddComponent(index, component);
    }

    public void ReplaceAttachedTile(GameEntity newEntity) {
        var index = 46;
        var component = CreateComponent<TelleFen.AttachedTileComponent>(index);
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveAttachedTile() {
        RemoveComponent(46);
    }

    /// <summary>
    /// Presence flag at slot 47. Observers of its add are separate from the bigMatchListener list
    /// at slot 3.
    /// </summary>
    public bool isBigMatch {
        get { return HasComponent(47); }
        set {
            if (value != isBigMatch) {
                var index = 47;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : bigMatchComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Slot 3 holds the IBigMatchListener list, used by the same in-place mutation and replace
    /// pattern as the other listener slots.
    /// </summary>
    public BigMatchListenerComponent bigMatchListener { get { return (BigMatchListenerComponent)GetComponent(3); } }
    public bool hasBigMatchListener { get { return HasComponent(3); } }

    public void AddBigMatchListener(System.Collections.Generic.List<IBigMatchListener> newValue) {
        var index = 3;
        var component = CreateComponent<BigMatchListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceBigMatchListener(System.Collections.Generic.List<IBigMatchListener> newValue) {
        var index = 3;
        var component = CreateComponent<BigMatchListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBigMatchListener() {
        RemoveComponent(3);
    }

    /// <summary>
    /// Registers one listener, creating the list when slot 3 is empty. Registering it twice adds it
    /// twice.
    /// </summary>
    public void AddBigMatchListener(IBigMatchListener value) {
        var listeners = hasBigMatchListener
            ? bigMatchListener.value
            : new System.Collections.Generic.List<IBigMatchListener>();
        listeners.Add(value);
        ReplaceBigMatchListener(listeners);
    }

    /// <summary>
    /// Requires slot 3 to be present. Removing the last entry with the default flag deletes the
    /// component, so a later hasBigMatchListener returns false.
    /// </summary>
    public void RemoveBigMatchListener(IBigMatchListener value, bool removeComponentWhenEmpty = true) {
        var listeners = bigMatchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveBigMatchListener();
        } else {
            ReplaceBigMatchListener(listeners);
        }
    }

    /// <summary>
    /// Presence flag at slot 48, kept separate from the isBlockerTile flag at slot 49.
    /// </summary>
    public bool isBlockerLayer {
        get { return HasComponent(48); }
        set {
            if (value != isBlockerLayer) {
                var index = 48;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockerLayerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 49, with blockerTileComponent as the fallback instance.
    /// </summary>
    public bool isBlockerTile {
        get { return HasComponent(49); }
        set {
            if (value != isBlockerTile) {
                var index = 49;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : blockerTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Presence flag at slot 50, with the same idempotent guard as every other flag.
    /// </summary>
    public bool isBoardAccelerate {
        get { return HasComponent(50); }
        set {
            if (value != isBoardAccelerate) {
                var index = 50;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : boardAccelerateComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.BoardActivateComponent boardActivate { get { return (TelleFen.BoardActivateComponent)GetComponent(51); } }
    public bool hasBoardActivate { get { return HasComponent(51); } }

    /// <summary>
    /// Sets the board reference and the activate flag together before the add, so a reacting system
    /// reads a consistent pair.
    /// </summary>
    public void AddBoardActivate(GameEntity newBoardEntity, bool newActivate) {
        var index = 51;
        var component = CreateComponent<TelleFen.BoardActivateComponent>(index);
        component.boardEntity = newBoardEntity;
        component.activate = newActivate;
        AddComponent(index, component);
    }

    /// <summary>
    /// Always overwrites both fields. To keep the board while flipping activate, pass
    /// boardActivate.boardEntity back in.
    /// </summary>
    public void ReplaceBoardActivate(GameEntity newBoardEntity, bool newActivate) {
        var index = 51;
        var component = CreateComponent<TelleFen.BoardActivateComponent>(index);
        component.boardEntity = newBoardEntity;
        component.activate = newActivate;
        ReplaceComponent(index, component);
    }

    public void RemoveBoardActivate() {
        RemoveComponent(51);
    }

    /// <summary>
    /// Casts the component at slot 52 to BoardComponent. Check hasBoard before reading it.
    /// </summary>
    public TelleFen.BoardComponent board { get { return (TelleFen.BoardComponent)GetComponent(52); } }
    public bool hasBoard { get { return HasComponent(52); } }
}
