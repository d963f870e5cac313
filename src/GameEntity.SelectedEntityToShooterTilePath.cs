/*
 * Gives the game entity typed helpers over the Entitas component store for the selection and
 * shooter components. Each data component gets Add, Replace and Remove methods: they fill a
 * component from CreateComponent with the arguments and hand it to the base entity at the index
 * from GameComponentsLookup, and most also get a cast getter and a has check. Flag components are
 * bool properties whose setter adds or removes a component only when the state changes. Listener
 * components wrap a list, and the single-listener overloads change that list in place and then
 * call Replace so the entity reports a replacement. Add expects the component absent, Remove
 * expects it present, and Replace works either way.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed partial class GameEntity : Entitas.Entity {

    /// <summary>
    /// Stores a reference to another entity, not a copy, so later changes to newE are seen through
    /// this component. AddComponent in Entitas raises an error if the entity already has a
    /// SelectedEntity component, so use ReplaceSelectedEntity when it may already be set.
    /// </summary>
    public void AddSelectedEntity(GameEntity newE) {
        var index = GameComponentsLookup.SelectedEntity;
        // CreateComponent reuses a pooled instance for this index when one exists, so every field
        // must be assigned before the component is added or a value from an earlier use would stay
        // behind.
        var component = CreateComponent<TelleFen.SelectedEntityComponent>(index);
        component.e = newE;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component rather than editing the current one, and ReplaceComponent then
    /// swaps it in and raises the entity's replaced event; if no SelectedEntity component exists
    /// yet, Entitas adds it instead, so this is the call that works in both states.
    /// </summary>
    public void ReplaceSelectedEntity(GameEntity newE) {
        var index = GameComponentsLookup.SelectedEntity;
        var component = CreateComponent<TelleFen.SelectedEntityComponent>(index);
        component.e = newE;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas raises an error if the component is absent, so check for it first when the state is
    /// unknown.
    /// </summary>
    public void RemoveSelectedEntity() {
        RemoveComponent(GameComponentsLookup.SelectedEntity);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Casts whatever is stored at the listener index; reading it on an entity without the
    /// component fails inside Entitas, so check hasSelectedEntityListener first.
    /// </summary>
    public SelectedEntityListenerComponent selectedEntityListener { get { return (SelectedEntityListenerComponent)GetComponent(GameComponentsLookup.SelectedEntityListener); } }
    public bool hasSelectedEntityListener { get { return HasComponent(GameComponentsLookup.SelectedEntityListener); } }

    /// <summary>
    /// The list is stored by reference, so adding to or removing from newValue later changes the
    /// registered listeners without any replaced event being raised.
    /// </summary>
    public void AddSelectedEntityListener(List<ISelectedEntityListener> newValue) {
        var index = GameComponentsLookup.SelectedEntityListener;
        var component = CreateComponent<SelectedEntityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new component that wraps newValue; when newValue is the same list the old
    /// component held, both components point at one list.
    /// </summary>
    public void ReplaceSelectedEntityListener(List<ISelectedEntityListener> newValue) {
        var index = GameComponentsLookup.SelectedEntityListener;
        var component = CreateComponent<SelectedEntityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSelectedEntityListener() {
        RemoveComponent(GameComponentsLookup.SelectedEntityListener);
    }

    /// <summary>
    /// Registers a single listener. If the component exists, its own list is reused and grown in
    /// place; otherwise a new list is made. Either way Replace is called, which adds the component
    /// in the second case and raises a replaced event in the first.
    /// </summary>
    public void AddSelectedEntityListener(ISelectedEntityListener value) {
        var list = hasSelectedEntityListener
            ? selectedEntityListener.value
            : new List<ISelectedEntityListener>();
        // List.Add does not check for duplicates, so registering the same listener twice puts it
        // in the list twice and a single Remove call takes out only one copy.
        list.Add(value);
        // Needed even though the list was changed in place: without it the entity would raise no
        // event and, in the new-list case, would never hold the component at all.
        ReplaceSelectedEntityListener(list);
    }

    /// <summary>
    /// Requires the component to be present, since the list is read without a has check. With
    /// removeComponentWhenEmpty true, taking out the last listener drops the whole component; with
    /// false, an empty list stays attached.
    /// </summary>
    public void RemoveSelectedEntityListener(ISelectedEntityListener value, bool removeComponentWhenEmpty = true) {
        var list = selectedEntityListener.value;
        // List.Remove takes out only the first match and does nothing if the listener is not in
        // the list; the Count test below still runs in that case.
        list.Remove(value);
        // Example: list [A, B], remove A leaves Count 1, so the else branch replaces with [B];
        // removing B then leaves Count 0 and the component is removed, unless the flag is false,
        // in which case an empty list is kept.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSelectedEntityListener();
        } else {
            ReplaceSelectedEntityListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Same pattern as the selected-entity listener getter: a cast of the stored component that
    /// assumes it is present, so test hasSelectedListener before reading.
    /// </summary>
    public SelectedListenerComponent selectedListener { get { return (SelectedListenerComponent)GetComponent(GameComponentsLookup.SelectedListener); } }
    public bool hasSelectedListener { get { return HasComponent(GameComponentsLookup.SelectedListener); } }

    /// <summary>
    /// Wraps the caller's list directly; the component keeps that same list instance rather than a
    /// copy.
    /// </summary>
    public void AddSelectedListener(List<ISelectedListener> newValue) {
        var index = GameComponentsLookup.SelectedListener;
        var component = CreateComponent<SelectedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call builds a new wrapper component; the list inside may be the same object the
    /// previous component held.
    /// </summary>
    public void ReplaceSelectedListener(List<ISelectedListener> newValue) {
        var index = GameComponentsLookup.SelectedListener;
        var component = CreateComponent<SelectedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSelectedListener() {
        RemoveComponent(GameComponentsLookup.SelectedListener);
    }

    /// <summary>
    /// Reuses the existing list when the component is present, else starts an empty one, appends
    /// the listener, and always goes through Replace so the component is created or a replaced
    /// event is raised.
    /// </summary>
    public void AddSelectedListener(ISelectedListener value) {
        var list = hasSelectedListener
            ? selectedListener.value
            : new List<ISelectedListener>();
        list.Add(value);
        ReplaceSelectedListener(list);
    }

    /// <summary>
    /// Fails inside Entitas if no SelectedListener component exists, because the getter is read
    /// unconditionally; removing a listener that is not registered leaves the list unchanged but
    /// still triggers a Replace.
    /// </summary>
    public void RemoveSelectedListener(ISelectedListener value, bool removeComponentWhenEmpty = true) {
        var list = selectedListener.value;
        list.Remove(value);
        // The component is dropped only when both the flag allows it and the list is now empty; a
        // list that still holds entries is always replaced.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSelectedListener();
        } else {
            ReplaceSelectedListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the SelectedRemovedListener index; valid only while
    /// hasSelectedRemovedListener is true.
    /// </summary>
    public SelectedRemovedListenerComponent selectedRemovedListener { get { return (SelectedRemovedListenerComponent)GetComponent(GameComponentsLookup.SelectedRemovedListener); } }
    public bool hasSelectedRemovedListener { get { return HasComponent(GameComponentsLookup.SelectedRemovedListener); } }

    /// <summary>
    /// Use only when the component is absent; the list passed in becomes the component's live
    /// storage.
    /// </summary>
    public void AddSelectedRemovedListener(List<ISelectedRemovedListener> newValue) {
        var index = GameComponentsLookup.SelectedRemovedListener;
        var component = CreateComponent<SelectedRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component already exists, adding it when missing and otherwise
    /// raising a replaced event.
    /// </summary>
    public void ReplaceSelectedRemovedListener(List<ISelectedRemovedListener> newValue) {
        var index = GameComponentsLookup.SelectedRemovedListener;
        var component = CreateComponent<SelectedRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSelectedRemovedListener() {
        RemoveComponent(GameComponentsLookup.SelectedRemovedListener);
    }

    /// <summary>
    /// The list is shared between the old and new component objects when one already existed, so
    /// anything holding the old component sees the new listener too.
    /// </summary>
    public void AddSelectedRemovedListener(ISelectedRemovedListener value) {
        var list = hasSelectedRemovedListener
            ? selectedRemovedListener.value
            : new List<ISelectedRemovedListener>();
        list.Add(value);
        ReplaceSelectedRemovedListener(list);
    }

    /// <summary>
    /// With removeComponentWhenEmpty defaulting to true, the usual effect of removing the last
    /// listener is that hasSelectedRemovedListener turns false.
    /// </summary>
    public void RemoveSelectedRemovedListener(ISelectedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = selectedRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSelectedRemovedListener();
        } else {
            ReplaceSelectedRemovedListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag component: presence alone is the state, so the getter is just a has check on the
    /// ShooterAimCancel index.
    /// </summary>
    public bool isShooterAimCancel {
        get { return HasComponent(GameComponentsLookup.ShooterAimCancel); }
        set {
            // Comparing with the current state first keeps the setter idempotent; without it,
            // setting true twice would call AddComponent on a present component and setting false
            // twice would call RemoveComponent on an absent one, and Entitas raises an error in
            // both cases.
            if (value != isShooterAimCancel) {
                var index = GameComponentsLookup.ShooterAimCancel;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Takes a previously released instance from this index's pool when one is
                    // available, else falls back to shooterAimCancelComponent, so setting the flag
                    // does not always allocate.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterAimCancelComponent;

                    AddComponent(index, component);
                } else {
                    // Removal hands the component back to Entitas, which can return it to the pool
                    // that the true branch pops from.
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter for the shape data; check hasShape before reading.
    /// </summary>
    public TelleFen.ShapeComponent shape { get { return (TelleFen.ShapeComponent)GetComponent(GameComponentsLookup.Shape); } }
    public bool hasShape { get { return HasComponent(GameComponentsLookup.Shape); } }

    /// <summary>
    /// Both lists are stored by reference, so the caller must not reuse them for other data after
    /// handing them over; nothing here checks that offsets and cells line up in length or order.
    /// </summary>
    public void AddShape(List<UnityEngine.Vector2> newOffsets, List<GameEntity> newCells) {
        var index = GameComponentsLookup.Shape;
        var component = CreateComponent<TelleFen.ShapeComponent>(index);
        component.offsets = newOffsets;
        component.cells = newCells;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both lists at once; to change only one, pass the current value of the other, for
    /// example ReplaceShape(newOffsets, shape.cells).
    /// </summary>
    public void ReplaceShape(List<UnityEngine.Vector2> newOffsets, List<GameEntity> newCells) {
        var index = GameComponentsLookup.Shape;
        var component = CreateComponent<TelleFen.ShapeComponent>(index);
        component.offsets = newOffsets;
        component.cells = newCells;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas raises an error if the entity has no Shape component.
    /// </summary>
    public void RemoveShape() {
        RemoveComponent(GameComponentsLookup.Shape);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter for the shoot data; requires hasShoot to be true.
    /// </summary>
    public TelleFen.ShootComponent shoot { get { return (TelleFen.ShootComponent)GetComponent(GameComponentsLookup.Shoot); } }
    public bool hasShoot { get { return HasComponent(GameComponentsLookup.Shoot); } }

    /// <summary>
    /// Vector3 is a value type, so the position is copied into the component and later changes to
    /// the caller's variable have no effect on it.
    /// </summary>
    public void AddShoot(UnityEngine.Vector3 newPosition) {
        var index = GameComponentsLookup.Shoot;
        var component = CreateComponent<TelleFen.ShootComponent>(index);
        component.position = newPosition;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing even with an equal position still builds a new component and raises the replaced
    /// event.
    /// </summary>
    public void ReplaceShoot(UnityEngine.Vector3 newPosition) {
        var index = GameComponentsLookup.Shoot;
        var component = CreateComponent<TelleFen.ShootComponent>(index);
        component.position = newPosition;
        ReplaceComponent(index, component);
    }

    public void RemoveShoot() {
        RemoveComponent(GameComponentsLookup.Shoot);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterAddTile.
    /// </summary>
    public TelleFen.ShooterAddTileComponent shooterAddTile { get { return (TelleFen.ShooterAddTileComponent)GetComponent(GameComponentsLookup.ShooterAddTile); } }
    public bool hasShooterAddTile { get { return HasComponent(GameComponentsLookup.ShooterAddTile); } }

    /// <summary>
    /// Holds references to two other entities, the shooter and the tile; neither is copied, so both
    /// must stay valid entities for as long as this component is read.
    /// </summary>
    public void AddShooterAddTile(GameEntity newShooterEntity, GameEntity newTile) {
        var index = GameComponentsLookup.ShooterAddTile;
        var component = CreateComponent<TelleFen.ShooterAddTileComponent>(index);
        component.shooterEntity = newShooterEntity;
        component.tile = newTile;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both entity references must be given together; pass the current shooterAddTile field to keep
    /// one unchanged.
    /// </summary>
    public void ReplaceShooterAddTile(GameEntity newShooterEntity, GameEntity newTile) {
        var index = GameComponentsLookup.ShooterAddTile;
        var component = CreateComponent<TelleFen.ShooterAddTileComponent>(index);
        component.shooterEntity = newShooterEntity;
        component.tile = newTile;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterAddTile() {
        RemoveComponent(GameComponentsLookup.ShooterAddTile);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterAim index; requires hasShooterAim.
    /// </summary>
    public TelleFen.ShooterAimComponent shooterAim { get { return (TelleFen.ShooterAimComponent)GetComponent(GameComponentsLookup.ShooterAim); } }
    public bool hasShooterAim { get { return HasComponent(GameComponentsLookup.ShooterAim); } }

    /// <summary>
    /// The position is copied by value along with the belowShooter bool; Add fails if an aim
    /// component is already present, so repeated aim updates should go through ReplaceShooterAim.
    /// </summary>
    public void AddShooterAim(UnityEngine.Vector3 newPosition, bool newBelowShooter) {
        var index = GameComponentsLookup.ShooterAim;
        var component = CreateComponent<TelleFen.ShooterAimComponent>(index);
        component.position = newPosition;
        component.belowShooter = newBelowShooter;
        AddComponent(index, component);
    }

    /// <summary>
    /// Safe to call every frame in the sense of state: it adds the component when missing and
    /// otherwise swaps it and raises a replaced event.
    /// </summary>
    public void ReplaceShooterAim(UnityEngine.Vector3 newPosition, bool newBelowShooter) {
        var index = GameComponentsLookup.ShooterAim;
        var component = CreateComponent<TelleFen.ShooterAimComponent>(index);
        component.position = newPosition;
        component.belowShooter = newBelowShooter;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterAim() {
        RemoveComponent(GameComponentsLookup.ShooterAim);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterChangeTile.
    /// </summary>
    public TelleFen.ShooterChangeTileComponent shooterChangeTile { get { return (TelleFen.ShooterChangeTileComponent)GetComponent(GameComponentsLookup.ShooterChangeTile); } }
    public bool hasShooterChangeTile { get { return HasComponent(GameComponentsLookup.ShooterChangeTile); } }

    /// <summary>
    /// Stores a reference to the tile entity; Add raises an error in Entitas if the component is
    /// already present.
    /// </summary>
    public void AddShooterChangeTile(GameEntity newTile) {
        var index = GameComponentsLookup.ShooterChangeTile;
        var component = CreateComponent<TelleFen.ShooterChangeTileComponent>(index);
        component.tile = newTile;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds when absent, otherwise swaps in a new component holding the new tile reference.
    /// </summary>
    public void ReplaceShooterChangeTile(GameEntity newTile) {
        var index = GameComponentsLookup.ShooterChangeTile;
        var component = CreateComponent<TelleFen.ShooterChangeTileComponent>(index);
        component.tile = newTile;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterChangeTile() {
        RemoveComponent(GameComponentsLookup.ShooterChangeTile);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterChangeTileListener index; check hasShooterChangeTileListener
    /// first.
    /// </summary>
    public ShooterChangeTileListenerComponent shooterChangeTileListener { get { return (ShooterChangeTileListenerComponent)GetComponent(GameComponentsLookup.ShooterChangeTileListener); } }
    public bool hasShooterChangeTileListener { get { return HasComponent(GameComponentsLookup.ShooterChangeTileListener); } }

    /// <summary>
    /// The given list becomes the live listener storage of the component.
    /// </summary>
    public void AddShooterChangeTileListener(List<IShooterChangeTileListener> newValue) {
        var index = GameComponentsLookup.ShooterChangeTileListener;
        var component = CreateComponent<ShooterChangeTileListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShooterChangeTileListener(List<IShooterChangeTileListener> newValue) {
        var index = GameComponentsLookup.ShooterChangeTileListener;
        var component = CreateComponent<ShooterChangeTileListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterChangeTileListener() {
        RemoveComponent(GameComponentsLookup.ShooterChangeTileListener);
    }

    /// <summary>
    /// Grows the existing list in place when present, else starts a new one, then calls Replace so
    /// the component is created or a replaced event is raised.
    /// </summary>
    public void AddShooterChangeTileListener(IShooterChangeTileListener value) {
        var list = hasShooterChangeTileListener
            ? shooterChangeTileListener.value
            : new List<IShooterChangeTileListener>();
        list.Add(value);
        ReplaceShooterChangeTileListener(list);
    }

    /// <summary>
    /// Requires the component to be present; with the default flag, removing the last listener
    /// removes the component.
    /// </summary>
    public void RemoveShooterChangeTileListener(IShooterChangeTileListener value, bool removeComponentWhenEmpty = true) {
        var list = shooterChangeTileListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShooterChangeTileListener();
        } else {
            ReplaceShooterChangeTileListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterCheckInventory index; the getter only tests presence.
    /// </summary>
    public bool isShooterCheckInventory {
        get { return HasComponent(GameComponentsLookup.ShooterCheckInventory); }
        set {
            // Skips work when the requested state already holds, which also keeps Add and Remove
            // from being called in a state where Entitas would raise an error.
            if (value != isShooterCheckInventory) {
                var index = GameComponentsLookup.ShooterCheckInventory;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is reused when the pool for this index is not empty;
                    // otherwise shooterCheckInventoryComponent is used.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterCheckInventoryComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter for the shooter settings; check hasShooter before reading.
    /// </summary>
    public TelleFen.ShooterComponent shooter { get { return (TelleFen.ShooterComponent)GetComponent(GameComponentsLookup.Shooter); } }
    public bool hasShooter { get { return HasComponent(GameComponentsLookup.Shooter); } }

    /// <summary>
    /// All eight fields are set from the arguments in one call because a pooled component may still
    /// hold values from an earlier use. The controller, sound config and probability list are
    /// stored by reference; the ints, float and string are stored as given with no range checks, so
    /// for example minBalls greater than maxBalls is not rejected here.
    /// </summary>
    public void AddShooter(TelleFen.IShooterController newInstance, string newAimId, int newMaxBalls, int newMinBalls, int newTotalMoves, float newMinAimAngle, TelleFen.ShooterSoundConfigData newSoundConfig, List<TelleFen.SpawnTileProbability> newTilesProbability) {
        var index = GameComponentsLookup.Shooter;
        var component = CreateComponent<TelleFen.ShooterComponent>(index);
        component.instance = newInstance;
        component.aimId = newAimId;
        component.maxBalls = newMaxBalls;
        component.minBalls = newMinBalls;
        component.totalMoves = newTotalMoves;
        component.minAimAngle = newMinAimAngle;
        component.soundConfig = newSoundConfig;
        component.tilesProbability = newTilesProbability;
        AddComponent(index, component);
    }

    /// <summary>
    /// There is no partial update: to change one field, for example totalMoves, pass the current
    /// values of shooter for the other seven. Adds the component when absent.
    /// </summary>
    public void ReplaceShooter(TelleFen.IShooterController newInstance, string newAimId, int newMaxBalls, int newMinBalls, int newTotalMoves, float newMinAimAngle, TelleFen.ShooterSoundConfigData newSoundConfig, List<TelleFen.SpawnTileProbability> newTilesProbability) {
        var index = GameComponentsLookup.Shooter;
        var component = CreateComponent<TelleFen.ShooterComponent>(index);
        component.instance = newInstance;
        component.aimId = newAimId;
        component.maxBalls = newMaxBalls;
        component.minBalls = newMinBalls;
        component.totalMoves = newTotalMoves;
        component.minAimAngle = newMinAimAngle;
        component.soundConfig = newSoundConfig;
        component.tilesProbability = newTilesProbability;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas raises an error if the entity has no Shooter component.
    /// </summary>
    public void RemoveShooter() {
        RemoveComponent(GameComponentsLookup.Shooter);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterFillInventory.
    /// </summary>
    public TelleFen.ShooterFillInventoryComponent shooterFillInventory { get { return (TelleFen.ShooterFillInventoryComponent)GetComponent(GameComponentsLookup.ShooterFillInventory); } }
    public bool hasShooterFillInventory { get { return HasComponent(GameComponentsLookup.ShooterFillInventory); } }

    /// <summary>
    /// The single bool is copied into the component; Add raises an error if the component is
    /// already present.
    /// </summary>
    public void AddShooterFillInventory(bool newIsChangingColors) {
        var index = GameComponentsLookup.ShooterFillInventory;
        var component = CreateComponent<TelleFen.ShooterFillInventoryComponent>(index);
        component.isChangingColors = newIsChangingColors;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds when absent, otherwise swaps in a new component and raises a replaced event even if the
    /// bool did not change.
    /// </summary>
    public void ReplaceShooterFillInventory(bool newIsChangingColors) {
        var index = GameComponentsLookup.ShooterFillInventory;
        var component = CreateComponent<TelleFen.ShooterFillInventoryComponent>(index);
        component.isChangingColors = newIsChangingColors;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterFillInventory() {
        RemoveComponent(GameComponentsLookup.ShooterFillInventory);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterHide index; presence means true.
    /// </summary>
    public bool isShooterHide {
        get { return HasComponent(GameComponentsLookup.ShooterHide); }
        set {
            // Setting the same value again does nothing and raises no event.
            if (value != isShooterHide) {
                var index = GameComponentsLookup.ShooterHide;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance and otherwise uses shooterHideComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterHideComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterInitialize index; the getter is a presence test.
    /// </summary>
    public bool isShooterInitialize {
        get { return HasComponent(GameComponentsLookup.ShooterInitialize); }
        set {
            // Only a real change reaches Add or Remove, so the setter can be assigned freely
            // without tracking the current state.
            if (value != isShooterInitialize) {
                var index = GameComponentsLookup.ShooterInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pops from this index's pool when it has entries, else uses
                    // shooterInitializeComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterInventory.
    /// </summary>
    public TelleFen.ShooterInventoryComponent shooterInventory { get { return (TelleFen.ShooterInventoryComponent)GetComponent(GameComponentsLookup.ShooterInventory); } }
    public bool hasShooterInventory { get { return HasComponent(GameComponentsLookup.ShooterInventory); } }

    /// <summary>
    /// The inventory list of tile entities is stored by reference, so changing it in place later
    /// changes the component's contents without raising any event.
    /// </summary>
    public void AddShooterInventory(List<GameEntity> newInventory) {
        var index = GameComponentsLookup.ShooterInventory;
        var component = CreateComponent<TelleFen.ShooterInventoryComponent>(index);
        component.inventory = newInventory;
        AddComponent(index, component);
    }

    /// <summary>
    /// After editing the inventory list in place, calling Replace with that same list is what makes
    /// the entity raise a replaced event for the change.
    /// </summary>
    public void ReplaceShooterInventory(List<GameEntity> newInventory) {
        var index = GameComponentsLookup.ShooterInventory;
        var component = CreateComponent<TelleFen.ShooterInventoryComponent>(index);
        component.inventory = newInventory;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterInventory() {
        RemoveComponent(GameComponentsLookup.ShooterInventory);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterInventoryListener index; check hasShooterInventoryListener
    /// first.
    /// </summary>
    public ShooterInventoryListenerComponent shooterInventoryListener { get { return (ShooterInventoryListenerComponent)GetComponent(GameComponentsLookup.ShooterInventoryListener); } }
    public bool hasShooterInventoryListener { get { return HasComponent(GameComponentsLookup.ShooterInventoryListener); } }

    public void AddShooterInventoryListener(List<IShooterInventoryListener> newValue) {
        var index = GameComponentsLookup.ShooterInventoryListener;
        var component = CreateComponent<ShooterInventoryListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShooterInventoryListener(List<IShooterInventoryListener> newValue) {
        var index = GameComponentsLookup.ShooterInventoryListener;
        var component = CreateComponent<ShooterInventoryListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterInventoryListener() {
        RemoveComponent(GameComponentsLookup.ShooterInventoryListener);
    }

    /// <summary>
    /// Same flow as the other single-listener overloads: reuse or create the list, append, then
    /// Replace so the component exists and a replaced event is raised.
    /// </summary>
    public void AddShooterInventoryListener(IShooterInventoryListener value) {
        var list = hasShooterInventoryListener
            ? shooterInventoryListener.value
            : new List<IShooterInventoryListener>();
        list.Add(value);
        ReplaceShooterInventoryListener(list);
    }

    /// <summary>
    /// Requires the component to be present; removing an unregistered listener still leads to a
    /// Replace with the unchanged list.
    /// </summary>
    public void RemoveShooterInventoryListener(IShooterInventoryListener value, bool removeComponentWhenEmpty = true) {
        var list = shooterInventoryListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShooterInventoryListener();
        } else {
            ReplaceShooterInventoryListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterRefresh index.
    /// </summary>
    public bool isShooterRefresh {
        get { return HasComponent(GameComponentsLookup.ShooterRefresh); }
        set {
            // Guards against repeating the current state, which would otherwise make Entitas raise
            // an error on Add or Remove.
            if (value != isShooterRefresh) {
                var index = GameComponentsLookup.ShooterRefresh;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Reuses a pooled instance when available, else shooterRefreshComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterRefreshComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterRemoveTile.
    /// </summary>
    public TelleFen.ShooterRemoveTileComponent shooterRemoveTile { get { return (TelleFen.ShooterRemoveTileComponent)GetComponent(GameComponentsLookup.ShooterRemoveTile); } }
    public bool hasShooterRemoveTile { get { return HasComponent(GameComponentsLookup.ShooterRemoveTile); } }

    /// <summary>
    /// Stores a reference to the tile entity to be removed; the entity itself is not copied.
    /// </summary>
    public void AddShooterRemoveTile(GameEntity newTileEntity) {
        var index = GameComponentsLookup.ShooterRemoveTile;
        var component = CreateComponent<TelleFen.ShooterRemoveTileComponent>(index);
        component.tileEntity = newTileEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds when absent, otherwise swaps in a new component pointing at the new tile entity.
    /// </summary>
    public void ReplaceShooterRemoveTile(GameEntity newTileEntity) {
        var index = GameComponentsLookup.ShooterRemoveTile;
        var component = CreateComponent<TelleFen.ShooterRemoveTileComponent>(index);
        component.tileEntity = newTileEntity;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterRemoveTile() {
        RemoveComponent(GameComponentsLookup.ShooterRemoveTile);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterRemoveTileListener index; requires hasShooterRemoveTileListener.
    /// </summary>
    public ShooterRemoveTileListenerComponent shooterRemoveTileListener { get { return (ShooterRemoveTileListenerComponent)GetComponent(GameComponentsLookup.ShooterRemoveTileListener); } }
    public bool hasShooterRemoveTileListener { get { return HasComponent(GameComponentsLookup.ShooterRemoveTileListener); } }

    public void AddShooterRemoveTileListener(List<IShooterRemoveTileListener> newValue) {
        var index = GameComponentsLookup.ShooterRemoveTileListener;
        var component = CreateComponent<ShooterRemoveTileListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShooterRemoveTileListener(List<IShooterRemoveTileListener> newValue) {
        var index = GameComponentsLookup.ShooterRemoveTileListener;
        var component = CreateComponent<ShooterRemoveTileListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterRemoveTileListener() {
        RemoveComponent(GameComponentsLookup.ShooterRemoveTileListener);
    }

    /// <summary>
    /// Appends to the existing list or a new one and then calls Replace, which adds the component
    /// in the second case.
    /// </summary>
    public void AddShooterRemoveTileListener(IShooterRemoveTileListener value) {
        var list = hasShooterRemoveTileListener
            ? shooterRemoveTileListener.value
            : new List<IShooterRemoveTileListener>();
        list.Add(value);
        ReplaceShooterRemoveTileListener(list);
    }

    /// <summary>
    /// With removeComponentWhenEmpty false, an empty list stays attached and
    /// hasShooterRemoveTileListener remains true.
    /// </summary>
    public void RemoveShooterRemoveTileListener(IShooterRemoveTileListener value, bool removeComponentWhenEmpty = true) {
        var list = shooterRemoveTileListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShooterRemoveTileListener();
        } else {
            ReplaceShooterRemoveTileListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter for the service holder; requires hasShooterService.
    /// </summary>
    public TelleFen.ShooterServiceComponent shooterService { get { return (TelleFen.ShooterServiceComponent)GetComponent(GameComponentsLookup.ShooterService); } }
    public bool hasShooterService { get { return HasComponent(GameComponentsLookup.ShooterService); } }

    /// <summary>
    /// Stores the service instance by reference; Add raises an error if the component already
    /// exists.
    /// </summary>
    public void AddShooterService(TelleFen.IShooterService newInstance) {
        var index = GameComponentsLookup.ShooterService;
        var component = CreateComponent<TelleFen.ShooterServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the held service instance, or adds the component when it is missing.
    /// </summary>
    public void ReplaceShooterService(TelleFen.IShooterService newInstance) {
        var index = GameComponentsLookup.ShooterService;
        var component = CreateComponent<TelleFen.ShooterServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterService() {
        RemoveComponent(GameComponentsLookup.ShooterService);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterShoot.
    /// </summary>
    public TelleFen.ShooterShootComponent shooterShoot { get { return (TelleFen.ShooterShootComponent)GetComponent(GameComponentsLookup.ShooterShoot); } }
    public bool hasShooterShoot { get { return HasComponent(GameComponentsLookup.ShooterShoot); } }

    /// <summary>
    /// The position is copied by value while the target entity is held by reference, so the target
    /// must stay a valid entity while this component is read.
    /// </summary>
    public void AddShooterShoot(UnityEngine.Vector3 newPosition, GameEntity newTarget) {
        var index = GameComponentsLookup.ShooterShoot;
        var component = CreateComponent<TelleFen.ShooterShootComponent>(index);
        component.position = newPosition;
        component.target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both position and target must be supplied; pass the current shooterShoot field for any value
    /// that should stay the same.
    /// </summary>
    public void ReplaceShooterShoot(UnityEngine.Vector3 newPosition, GameEntity newTarget) {
        var index = GameComponentsLookup.ShooterShoot;
        var component = CreateComponent<TelleFen.ShooterShootComponent>(index);
        component.position = newPosition;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterShoot() {
        RemoveComponent(GameComponentsLookup.ShooterShoot);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterShootListener index; check hasShooterShootListener first.
    /// </summary>
    public ShooterShootListenerComponent shooterShootListener { get { return (ShooterShootListenerComponent)GetComponent(GameComponentsLookup.ShooterShootListener); } }
    public bool hasShooterShootListener { get { return HasComponent(GameComponentsLookup.ShooterShootListener); } }

    public void AddShooterShootListener(List<IShooterShootListener> newValue) {
        var index = GameComponentsLookup.ShooterShootListener;
        var component = CreateComponent<ShooterShootListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShooterShootListener(List<IShooterShootListener> newValue) {
        var index = GameComponentsLookup.ShooterShootListener;
        var component = CreateComponent<ShooterShootListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterShootListener() {
        RemoveComponent(GameComponentsLookup.ShooterShootListener);
    }

    /// <summary>
    /// Adding the same listener twice puts it in the list twice; Replace then raises a replaced
    /// event even if the component already existed.
    /// </summary>
    public void AddShooterShootListener(IShooterShootListener value) {
        var list = hasShooterShootListener
            ? shooterShootListener.value
            : new List<IShooterShootListener>();
        list.Add(value);
        ReplaceShooterShootListener(list);
    }

    /// <summary>
    /// Requires the component to be present; removing the last listener drops the component unless
    /// the flag is false.
    /// </summary>
    public void RemoveShooterShootListener(IShooterShootListener value, bool removeComponentWhenEmpty = true) {
        var list = shooterShootListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShooterShootListener();
        } else {
            ReplaceShooterShootListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterShow index; presence means true.
    /// </summary>
    public bool isShooterShow {
        get { return HasComponent(GameComponentsLookup.ShooterShow); }
        set {
            // Only a change from the current state calls Add or Remove.
            if (value != isShooterShow) {
                var index = GameComponentsLookup.ShooterShow;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance, otherwise uses shooterShowComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterShowComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter; requires hasShooterSpawn.
    /// </summary>
    public TelleFen.ShooterSpawnComponent shooterSpawn { get { return (TelleFen.ShooterSpawnComponent)GetComponent(GameComponentsLookup.ShooterSpawn); } }
    public bool hasShooterSpawn { get { return HasComponent(GameComponentsLookup.ShooterSpawn); } }

    /// <summary>
    /// The spawn rule list is stored by reference, so edits to it later change this component
    /// without raising an event.
    /// </summary>
    public void AddShooterSpawn(List<TelleFen.SpawnRuleData> newRules) {
        var index = GameComponentsLookup.ShooterSpawn;
        var component = CreateComponent<TelleFen.ShooterSpawnComponent>(index);
        component.rules = newRules;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds the component when absent, otherwise swaps in a new component holding newRules.
    /// </summary>
    public void ReplaceShooterSpawn(List<TelleFen.SpawnRuleData> newRules) {
        var index = GameComponentsLookup.ShooterSpawn;
        var component = CreateComponent<TelleFen.ShooterSpawnComponent>(index);
        component.rules = newRules;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterSpawn() {
        RemoveComponent(GameComponentsLookup.ShooterSpawn);
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Flag property for the ShooterTile index; the getter only tests presence.
    /// </summary>
    public bool isShooterTile {
        get { return HasComponent(GameComponentsLookup.ShooterTile); }
        set {
            // Setting the same value twice is a no-op, so callers need not read the flag before
            // writing it.
            if (value != isShooterTile) {
                var index = GameComponentsLookup.ShooterTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pops a pooled instance when one exists, else uses shooterTileComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shooterTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterTileListener index; requires hasShooterTileListener.
    /// </summary>
    public ShooterTileListenerComponent shooterTileListener { get { return (ShooterTileListenerComponent)GetComponent(GameComponentsLookup.ShooterTileListener); } }
    public bool hasShooterTileListener { get { return HasComponent(GameComponentsLookup.ShooterTileListener); } }

    public void AddShooterTileListener(List<IShooterTileListener> newValue) {
        var index = GameComponentsLookup.ShooterTileListener;
        var component = CreateComponent<ShooterTileListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceShooterTileListener(List<IShooterTileListener> newValue) {
        var index = GameComponentsLookup.ShooterTileListener;
        var component = CreateComponent<ShooterTileListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShooterTileListener() {
        RemoveComponent(GameComponentsLookup.ShooterTileListener);
    }

    /// <summary>
    /// Reuses or creates the listener list, appends, and calls Replace so the component exists and
    /// a replaced event is raised.
    /// </summary>
    public void AddShooterTileListener(IShooterTileListener value) {
        var list = hasShooterTileListener
            ? shooterTileListener.value
            : new List<IShooterTileListener>();
        list.Add(value);
        ReplaceShooterTileListener(list);
    }

    /// <summary>
    /// Requires the component to be present; with the default flag, removing the last listener
    /// removes the component.
    /// </summary>
    public void RemoveShooterTileListener(IShooterTileListener value, bool removeComponentWhenEmpty = true) {
        var list = shooterTileListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveShooterTileListener();
        } else {
            ReplaceShooterTileListener(list);
        }
    }
}

public sealed partial class GameEntity {

    /// <summary>
    /// Cast getter over the ShooterTilePath index; reading it when hasShooterTilePath is false
    /// fails inside Entitas, so check the has property first.
    /// </summary>
    public TelleFen.ShooterTilePathComponent shooterTilePath { get { return (TelleFen.ShooterTilePathComponent)GetComponent(GameComponentsLookup.ShooterTilePath); } }
    public bool hasShooterTilePath { get { return HasComponent(GameComponentsLookup.ShooterTilePath); } }
}
