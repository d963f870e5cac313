public partial class GameEntity {

    /// <summary>
    /// Builds a new component holding the given list and swaps it in with ReplaceComponent. Both
    /// AddWinConditionCellRemovedListener(listener) and
    /// RemoveWinConditionCellRemovedListener(listener, ...) end here, passing back the very list
    /// they just edited, so the change goes through the entity's replace path rather than staying a
    /// silent in-place edit.
    /// </summary>
    public void ReplaceWinConditionCellRemovedListener(System.Collections.Generic.List<IWinConditionCellRemovedListener> newValue) {
        var index = GameComponentsLookup.WinConditionCellRemovedListener;
        // CreateComponent gets both the lookup index and the concrete type, and the result is cast
        // to that type, so index and type must name the same component; every Add and Replace
        // method below follows this same pattern.
        var component = (WinConditionCellRemovedListenerComponent)CreateComponent(index, typeof(WinConditionCellRemovedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Drops the whole component and every registered listener with it; the overload that takes one
    /// listener removes only that entry.
    /// </summary>
    public void RemoveWinConditionCellRemovedListener() {
        RemoveComponent(GameComponentsLookup.WinConditionCellRemovedListener);
    }

    /// <summary>
    /// Registers one listener. Example: with no component present, a new list [L1] is made and
    /// installed; a later call with L2 takes that same list, appends to get [L1, L2], and
    /// reinstalls it through Replace.
    /// </summary>
    public void AddWinConditionCellRemovedListener(IWinConditionCellRemovedListener value) {
        // Reuses the existing list object when the component exists, so the list held by the
        // current component is mutated before the replacement happens.
        var listeners = hasWinConditionCellRemovedListener
            ? winConditionCellRemovedListener.value
            : new System.Collections.Generic.List<IWinConditionCellRemovedListener>();
        // List.Add does not check for duplicates; adding the same listener twice stores it twice,
        // and it will then need two removals.
        listeners.Add(value);
        // Replace is used for the first registration as well as later ones, and it is called even
        // though the list object may be the same one already attached.
        ReplaceWinConditionCellRemovedListener(listeners);
    }

    /// <summary>
    /// Unregisters one listener. The list is read straight from the getter with no
    /// hasWinConditionCellRemovedListener check, so callers must only use this while the component
    /// is present.
    /// </summary>
    public void RemoveWinConditionCellRemovedListener(IWinConditionCellRemovedListener value, bool removeComponentWhenEmpty = true) {
        var listeners = winConditionCellRemovedListener.value;
        // List.Remove takes out only the first match: with [L1, L1], removing L1 leaves [L1],
        // Count is 1, and the component is kept. Removing a listener that is not in the list
        // changes nothing but still leads to a Replace below.
        listeners.Remove(value);
        // When removeComponentWhenEmpty is false, an emptied list stays on the entity through the
        // Replace branch, so hasWinConditionCellRemovedListener stays true with zero listeners.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWinConditionCellRemovedListener();
        } else {
            ReplaceWinConditionCellRemovedListener(listeners);
        }
    }

    /// <summary>
    /// Casts whatever GetComponent returns for the WinConditionComplete index; check
    /// hasWinConditionComplete first when the component may be absent.
    /// </summary>
    public TelleFen.WinConditionCompleteComponent winConditionComplete { get { return (TelleFen.WinConditionCompleteComponent)GetComponent(GameComponentsLookup.WinConditionComplete); } }

    public bool hasWinConditionComplete { get { return HasComponent(GameComponentsLookup.WinConditionComplete); } }

    /// <summary>
    /// Add goes through AddComponent and Replace through ReplaceComponent; otherwise both fill the
    /// new component the same way, storing a reference to another entity.
    /// </summary>
    public void AddWinConditionComplete(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionComplete;
        var component = (TelleFen.WinConditionCompleteComponent)CreateComponent(index, typeof(TelleFen.WinConditionCompleteComponent));
        component.winConditionEntity = newWinConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionComplete(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionComplete;
        var component = (TelleFen.WinConditionCompleteComponent)CreateComponent(index, typeof(TelleFen.WinConditionCompleteComponent));
        component.winConditionEntity = newWinConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionComplete() {
        RemoveComponent(GameComponentsLookup.WinConditionComplete);
    }

    public TelleFen.WinConditionComponent winCondition { get { return (TelleFen.WinConditionComponent)GetComponent(GameComponentsLookup.WinCondition); } }

    public bool hasWinCondition { get { return HasComponent(GameComponentsLookup.WinCondition); } }

    /// <summary>
    /// Stores the id and the TelleFen.WinConditionType together; Replace writes both fields again,
    /// so changing only one still needs the other passed in.
    /// </summary>
    public void AddWinCondition(string newId, TelleFen.WinConditionType newType) {
        var index = GameComponentsLookup.WinCondition;
        var component = (TelleFen.WinConditionComponent)CreateComponent(index, typeof(TelleFen.WinConditionComponent));
        component.id = newId;
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceWinCondition(string newId, TelleFen.WinConditionType newType) {
        var index = GameComponentsLookup.WinCondition;
        var component = (TelleFen.WinConditionComponent)CreateComponent(index, typeof(TelleFen.WinConditionComponent));
        component.id = newId;
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveWinCondition() {
        RemoveComponent(GameComponentsLookup.WinCondition);
    }

    public TelleFen.WinConditionCreateComponent winConditionCreate { get { return (TelleFen.WinConditionCreateComponent)GetComponent(GameComponentsLookup.WinConditionCreate); } }

    public bool hasWinConditionCreate { get { return HasComponent(GameComponentsLookup.WinConditionCreate); } }

    /// <summary>
    /// Carries a win condition id, an amount and a board id as one component; every field is set
    /// before AddComponent, so the component is complete when it is attached.
    /// </summary>
    public void AddWinConditionCreate(string newWinConditionId, int newAmount, string newBoardId) {
        var index = GameComponentsLookup.WinConditionCreate;
        var component = (TelleFen.WinConditionCreateComponent)CreateComponent(index, typeof(TelleFen.WinConditionCreateComponent));
        component.winConditionId = newWinConditionId;
        component.amount = newAmount;
        component.boardId = newBoardId;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionCreate(string newWinConditionId, int newAmount, string newBoardId) {
        var index = GameComponentsLookup.WinConditionCreate;
        var component = (TelleFen.WinConditionCreateComponent)CreateComponent(index, typeof(TelleFen.WinConditionCreateComponent));
        component.winConditionId = newWinConditionId;
        component.amount = newAmount;
        component.boardId = newBoardId;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionCreate() {
        RemoveComponent(GameComponentsLookup.WinConditionCreate);
    }

    public TelleFen.WinConditionDeactivateComponent winConditionDeactivate { get { return (TelleFen.WinConditionDeactivateComponent)GetComponent(GameComponentsLookup.WinConditionDeactivate); } }

    public bool hasWinConditionDeactivate { get { return HasComponent(GameComponentsLookup.WinConditionDeactivate); } }

    /// <summary>
    /// Same shape as WinConditionComplete and WinConditionFinish: each holds only a reference to a
    /// win condition entity, so the component type, not its data, tells them apart.
    /// </summary>
    public void AddWinConditionDeactivate(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionDeactivate;
        var component = (TelleFen.WinConditionDeactivateComponent)CreateComponent(index, typeof(TelleFen.WinConditionDeactivateComponent));
        component.winConditionEntity = newWinConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionDeactivate(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionDeactivate;
        var component = (TelleFen.WinConditionDeactivateComponent)CreateComponent(index, typeof(TelleFen.WinConditionDeactivateComponent));
        component.winConditionEntity = newWinConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionDeactivate() {
        RemoveComponent(GameComponentsLookup.WinConditionDeactivate);
    }

    /// <summary>
    /// Flag-style property: the presence of the component is the whole value, so the getter is just
    /// HasComponent and the setter adds or removes the component.
    /// </summary>
    public bool isWinConditionEffect {
        get { return HasComponent(GameComponentsLookup.WinConditionEffect); }
        set {
            // This guard makes setting the current value a no-op, so setting true twice does not
            // call AddComponent again, and setting false on an entity without the flag does not
            // call RemoveComponent.
            if (value != isWinConditionEffect) {
                var index = GameComponentsLookup.WinConditionEffect;
                if (value) {
                    // Prefers an instance from this index's component pool; only when the pool is
                    // empty (Count 0) does it fall back to winConditionEffectComponent.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : winConditionEffectComponent;

                    // Reached only when the flag was off, per the guard above.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.WinConditionEffectConfigComponent winConditionEffectConfig { get { return (TelleFen.WinConditionEffectConfigComponent)GetComponent(GameComponentsLookup.WinConditionEffectConfig); } }

    public bool hasWinConditionEffectConfig { get { return HasComponent(GameComponentsLookup.WinConditionEffectConfig); } }

    /// <summary>
    /// The stepEffectIds list is assigned by reference, so later changes the caller makes to that
    /// list show up in the attached component.
    /// </summary>
    public void AddWinConditionEffectConfig(string newWinConditionId, System.Collections.Generic.List<string> newStepEffectIds, string newCompletedEffectId, string newInitializeEffectId, string newInitializeCellEffectId) {
        var index = GameComponentsLookup.WinConditionEffectConfig;
        var component = (TelleFen.WinConditionEffectConfigComponent)CreateComponent(index, typeof(TelleFen.WinConditionEffectConfigComponent));
        component.winConditionId = newWinConditionId;
        component.stepEffectIds = newStepEffectIds;
        component.completedEffectId = newCompletedEffectId;
        component.initializeEffectId = newInitializeEffectId;
        component.initializeCellEffectId = newInitializeCellEffectId;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionEffectConfig(string newWinConditionId, System.Collections.Generic.List<string> newStepEffectIds, string newCompletedEffectId, string newInitializeEffectId, string newInitializeCellEffectId) {
        var index = GameComponentsLookup.WinConditionEffectConfig;
        var component = (TelleFen.WinConditionEffectConfigComponent)CreateComponent(index, typeof(TelleFen.WinConditionEffectConfigComponent));
        component.winConditionId = newWinConditionId;
        component.stepEffectIds = newStepEffectIds;
        component.completedEffectId = newCompletedEffectId;
        component.initializeEffectId = newInitializeEffectId;
        component.initializeCellEffectId = newInitializeCellEffectId;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionEffectConfig() {
        RemoveComponent(GameComponentsLookup.WinConditionEffectConfig);
    }

    /// <summary>
    /// Like the other Replace methods, this creates a fresh component and hands it to
    /// ReplaceComponent instead of editing the one already attached.
    /// </summary>
    public TelleFen.WinConditionFinishComponent winConditionFinish { get { return (TelleFen.WinConditionFinishComponent)GetComponent(GameComponentsLookup.WinConditionFinish); } }

    public bool hasWinConditionFinish { get { return HasComponent(GameComponentsLookup.WinConditionFinish); } }

    public void AddWinConditionFinish(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionFinish;
        var component = (TelleFen.WinConditionFinishComponent)CreateComponent(index, typeof(TelleFen.WinConditionFinishComponent));
        component.winConditionEntity = newWinConditionEntity;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionFinish(GameEntity newWinConditionEntity) {
        var index = GameComponentsLookup.WinConditionFinish;
        var component = (TelleFen.WinConditionFinishComponent)CreateComponent(index, typeof(TelleFen.WinConditionFinishComponent));
        component.winConditionEntity = newWinConditionEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionFinish() {
        RemoveComponent(GameComponentsLookup.WinConditionFinish);
    }

    public TelleFen.WinConditionUpdateComponent winConditionUpdate { get { return (TelleFen.WinConditionUpdateComponent)GetComponent(GameComponentsLookup.WinConditionUpdate); } }

    public bool hasWinConditionUpdate { get { return HasComponent(GameComponentsLookup.WinConditionUpdate); } }

    /// <summary>
    /// Pairs the win condition entity with an integer amount; nothing here checks the amount's sign
    /// or range.
    /// </summary>
    public void AddWinConditionUpdate(GameEntity newWinConditionEntity, int newAmount) {
        var index = GameComponentsLookup.WinConditionUpdate;
        var component = (TelleFen.WinConditionUpdateComponent)CreateComponent(index, typeof(TelleFen.WinConditionUpdateComponent));
        component.winConditionEntity = newWinConditionEntity;
        component.amount = newAmount;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionUpdate(GameEntity newWinConditionEntity, int newAmount) {
        var index = GameComponentsLookup.WinConditionUpdate;
        var component = (TelleFen.WinConditionUpdateComponent)CreateComponent(index, typeof(TelleFen.WinConditionUpdateComponent));
        component.winConditionEntity = newWinConditionEntity;
        component.amount = newAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionUpdate() {
        RemoveComponent(GameComponentsLookup.WinConditionUpdate);
    }

    public WinConditionUpdateListenerComponent winConditionUpdateListener { get { return (WinConditionUpdateListenerComponent)GetComponent(GameComponentsLookup.WinConditionUpdateListener); } }

    public bool hasWinConditionUpdateListener { get { return HasComponent(GameComponentsLookup.WinConditionUpdateListener); } }

    /// <summary>
    /// Installs a whole list at once; the single-listener overload below goes through Replace
    /// instead of this method, for both first and later registrations.
    /// </summary>
    public void AddWinConditionUpdateListener(System.Collections.Generic.List<IWinConditionUpdateListener> newValue) {
        var index = GameComponentsLookup.WinConditionUpdateListener;
        var component = (WinConditionUpdateListenerComponent)CreateComponent(index, typeof(WinConditionUpdateListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceWinConditionUpdateListener(System.Collections.Generic.List<IWinConditionUpdateListener> newValue) {
        var index = GameComponentsLookup.WinConditionUpdateListener;
        var component = (WinConditionUpdateListenerComponent)CreateComponent(index, typeof(WinConditionUpdateListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWinConditionUpdateListener() {
        RemoveComponent(GameComponentsLookup.WinConditionUpdateListener);
    }

    /// <summary>
    /// Same flow as the cell-removed version: reuse the existing list or start an empty one,
    /// append, then reinstall through ReplaceWinConditionUpdateListener.
    /// </summary>
    public void AddWinConditionUpdateListener(IWinConditionUpdateListener value) {
        var listeners = hasWinConditionUpdateListener
            ? winConditionUpdateListener.value
            : new System.Collections.Generic.List<IWinConditionUpdateListener>();
        listeners.Add(value);
        ReplaceWinConditionUpdateListener(listeners);
    }

    /// <summary>
    /// Same rules as the cell-removed version: the component must be present, only the first match
    /// is removed, and an emptied list removes the component unless removeComponentWhenEmpty is
    /// false.
    /// </summary>
    public void RemoveWinConditionUpdateListener(IWinConditionUpdateListener value, bool removeComponentWhenEmpty = true) {
        var listeners = winConditionUpdateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveWinConditionUpdateListener();
        } else {
            ReplaceWinConditionUpdateListener(listeners);
        }
    }

    /// <summary>
    /// Another flag property, with the same no-op guard and pool-first lookup as
    /// isWinConditionEffect, falling back to youDidItComponent.
    /// </summary>
    public bool isYouDidIt {
        get { return HasComponent(GameComponentsLookup.YouDidIt); }
        set {
            if (value != isYouDidIt) {
                var index = GameComponentsLookup.YouDidIt;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : youDidItComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public YouDidItListenerComponent youDidItListener { get { return (YouDidItListenerComponent)GetComponent(GameComponentsLookup.YouDidItListener); } }

    public bool hasYouDidItListener { get { return HasComponent(GameComponentsLookup.YouDidItListener); } }

    /// <summary>
    /// Installs the given list object itself, not a copy; later edits through
    /// AddYouDidItListener(IYouDidItListener) act on this same list.
    /// </summary>
    public void AddYouDidItListener(System.Collections.Generic.List<IYouDidItListener> newValue) {
        var index = GameComponentsLookup.YouDidItListener;
        var component = (YouDidItListenerComponent)CreateComponent(index, typeof(YouDidItListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceYouDidItListener(System.Collections.Generic.List<IYouDidItListener> newValue) {
        var index = GameComponentsLookup.YouDidItListener;
        var component = (YouDidItListenerComponent)CreateComponent(index, typeof(YouDidItListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveYouDidItListener() {
        RemoveComponent(GameComponentsLookup.YouDidItListener);
    }

    /// <summary>
    /// Appends to the existing IYouDidItListener list or starts a new one, then reinstalls it
    /// through ReplaceYouDidItListener; duplicates are not filtered.
    /// </summary>
    public void AddYouDidItListener(IYouDidItListener value) {
        var listeners = hasYouDidItListener
            ? youDidItListener.value
            : new System.Collections.Generic.List<IYouDidItListener>();
        listeners.Add(value);
        ReplaceYouDidItListener(listeners);
    }

    /// <summary>
    /// Expects hasYouDidItListener to be true, since the list is read from the getter without a
    /// check.
    /// </summary>
    public void RemoveYouDidItListener(IYouDidItListener value, bool removeComponentWhenEmpty = true) {
        var listeners = youDidItListener.value;
        listeners.Remove(value);
        // A Count of zero after removal decides between dropping the component and reinstalling
        // the list; with [L1, L2], removing L1 leaves one entry and the list is reinstalled.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveYouDidItListener();
        } else {
            ReplaceYouDidItListener(listeners);
        }
    }
}
