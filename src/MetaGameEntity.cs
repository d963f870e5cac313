/// <summary>
/// Gives MetaGame entities typed, named access to Entitas's index-based component storage, with
/// every member finding its slot through a MetaGameComponentsLookup constant. Components that carry
/// data get a getter, a has-check and Add, Replace and Remove methods. Add and Replace get an
/// instance from CreateComponent, which may hand back a pooled one, fill in every field, and only
/// then attach it, so observers notified by the attach never see leftover values. Marker components
/// are bool properties: true attaches a pooled instance, or a shared static one when the pool is
/// empty, and false detaches it. All state lives in the entity's component slots and the per-index
/// pools, so check the has-property or bool before reading a getter, and use Replace instead of Add
/// when the component may already be present.
/// </summary>
public sealed class MetaGameEntity : Entitas.Entity, IMetaGameModeStartEntity {

    /// <summary>
    /// Fallback instance for the AddStarsPhaseFinish flag, built once when the class is first used.
    /// Because it is static readonly, every entity that sets the flag while this index's pool is
    /// empty is handed this same object rather than a fresh one.
    /// </summary>
    static readonly TelleFen.AddStarsPhaseFinishComponent addStarsPhaseFinishComponent = new TelleFen.AddStarsPhaseFinishComponent();

    /// <summary>
    /// The flag has no value of its own: reading it only asks whether the component slot is filled,
    /// and writing it adds or removes the component.
    /// </summary>
    public bool isAddStarsPhaseFinish {
        get { return HasComponent(MetaGameComponentsLookup.AddStarsPhaseFinish); }
        set {
            // The equality guard makes the setter idempotent. Without it, setting true twice would
            // call AddComponent on an entity that already has the component, and setting false on
            // a bare entity would call RemoveComponent on an empty slot; Entitas throws in both
            // cases.
            if (value != isAddStarsPhaseFinish) {
                var index = MetaGameComponentsLookup.AddStarsPhaseFinish;
                if (value) {
                    // The pool holds spare instances of this component index that earlier removals
                    // gave back, so reusing one avoids allocating on each toggle.
                    var componentPool = GetComponentPool(index);
                    // Trace: with two pooled instances, Count is 2, one is popped and 1 is left;
                    // with an empty pool, Count is 0 and the static addStarsPhaseFinishComponent
                    // is attached instead.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : addStarsPhaseFinishComponent;

                    // Attaching raises the entity's component-added event, which is how groups and
                    // reactive systems that match on this flag learn that the entity now
                    // qualifies.
                    AddComponent(index, component);
                } else {
                    // Entitas pushes the detached instance back onto this index's pool, so the
                    // next time the flag is set to true on any entity it can be popped again,
                    // including the shared static instance.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The cast trusts that the Animation slot holds this component type; Entitas's GetComponent
    /// throws when the slot is empty, so guard reads with hasAnimation.
    /// </summary>
    public Priravex.BSM.AnimationComponent animation { get { return (Priravex.BSM.AnimationComponent)GetComponent(MetaGameComponentsLookup.Animation); } }
    public bool hasAnimation { get { return HasComponent(MetaGameComponentsLookup.Animation); } }

    /// <summary>
    /// Throws through AddComponent if the entity already has an Animation component;
    /// ReplaceAnimation is the call that tolerates either state.
    /// </summary>
    public void AddAnimation(string newAnimation) {
        var index = MetaGameComponentsLookup.Animation;
        // CreateComponent pops a pooled instance when one exists and only otherwise builds a new
        // one of the given type, so the returned object may still hold a value from its previous
        // owner.
        var component = (Priravex.BSM.AnimationComponent)CreateComponent(index, typeof(Priravex.BSM.AnimationComponent));
        // The string is set before attaching because observers of the add event may read it
        // straight away; setting it afterwards would expose the pooled instance's old value.
        component.animation = newAnimation;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not the component is present: if absent it behaves like an add, and if
    /// present the old instance is swapped out and returned to the pool.
    /// </summary>
    public void ReplaceAnimation(string newAnimation) {
        var index = MetaGameComponentsLookup.Animation;
        var component = (Priravex.BSM.AnimationComponent)CreateComponent(index, typeof(Priravex.BSM.AnimationComponent));
        component.animation = newAnimation;
        // A fresh instance is swapped in instead of editing the attached one, so Entitas raises
        // its replaced event and reactive systems notice the change; assigning the field on the
        // existing component would change the data silently.
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if the entity has no Animation component, so callers that are unsure should test
    /// hasAnimation first.
    /// </summary>
    public void RemoveAnimation() {
        RemoveComponent(MetaGameComponentsLookup.Animation);
    }

    public Priravex.BSM.AnimatorComponent animator { get { return (Priravex.BSM.AnimatorComponent)GetComponent(MetaGameComponentsLookup.Animator); } }
    public bool hasAnimator { get { return HasComponent(MetaGameComponentsLookup.Animator); } }

    /// <summary>
    /// Stores the controller reference as given; neither a null check nor a copy is made here.
    /// </summary>
    public void AddAnimator(TelleFen.IAnimatorController newInstance) {
        var index = MetaGameComponentsLookup.Animator;
        var component = (Priravex.BSM.AnimatorComponent)CreateComponent(index, typeof(Priravex.BSM.AnimatorComponent));
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing with the same controller still raises the replaced event, since no comparison with
    /// the current value is made before the swap.
    /// </summary>
    public void ReplaceAnimator(TelleFen.IAnimatorController newInstance) {
        var index = MetaGameComponentsLookup.Animator;
        var component = (Priravex.BSM.AnimatorComponent)CreateComponent(index, typeof(Priravex.BSM.AnimatorComponent));
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveAnimator() {
        RemoveComponent(MetaGameComponentsLookup.Animator);
    }

    public Priravex.BSM.AssetComponent asset { get { return (Priravex.BSM.AssetComponent)GetComponent(MetaGameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(MetaGameComponentsLookup.Asset); } }

    /// <summary>
    /// The name string goes into the component unchanged; an empty or null name is accepted here
    /// and any validation is left to whoever reads the asset.
    /// </summary>
    public void AddAsset(string newName) {
        var index = MetaGameComponentsLookup.Asset;
        var component = (Priravex.BSM.AssetComponent)CreateComponent(index, typeof(Priravex.BSM.AssetComponent));
        component.name = newName;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this instead of AddAsset when an entity may already carry an Asset component, since a
    /// second add on the same index throws.
    /// </summary>
    public void ReplaceAsset(string newName) {
        var index = MetaGameComponentsLookup.Asset;
        var component = (Priravex.BSM.AssetComponent)CreateComponent(index, typeof(Priravex.BSM.AssetComponent));
        component.name = newName;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(MetaGameComponentsLookup.Asset);
    }

    public Priravex.BSM.AttachedComponent attached { get { return (Priravex.BSM.AttachedComponent)GetComponent(MetaGameComponentsLookup.Attached); } }
    public bool hasAttached { get { return HasComponent(MetaGameComponentsLookup.Attached); } }

    /// <summary>
    /// Links this entity to another MetaGameEntity by reference only: the other entity gets no
    /// matching component, so the link is one-way and does not follow the other entity if it is
    /// later destroyed or reused.
    /// </summary>
    public void AddAttached(MetaGameEntity newEntity) {
        var index = MetaGameComponentsLookup.Attached;
        var component = (Priravex.BSM.AttachedComponent)CreateComponent(index, typeof(Priravex.BSM.AttachedComponent));
        component.entity = newEntity;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing points this entity at a new target; the previous Attached instance, with its
    /// reference to the old target, goes back to the pool.
    /// </summary>
    public void ReplaceAttached(MetaGameEntity newEntity) {
        var index = MetaGameComponentsLookup.Attached;
        var component = (Priravex.BSM.AttachedComponent)CreateComponent(index, typeof(Priravex.BSM.AttachedComponent));
        component.entity = newEntity;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only the link stored on this entity; the referenced entity is not touched.
    /// </summary>
    public void RemoveAttached() {
        RemoveComponent(MetaGameComponentsLookup.Attached);
    }

    /// <summary>
    /// Shared fallback for the Cell flag, used whenever the Cell pool has nothing to pop; the same
    /// object may then be attached to many entities at once.
    /// </summary>
    static readonly Priravex.BSM.CellComponent cellComponent = new Priravex.BSM.CellComponent();

    public bool isCell {
        get { return HasComponent(MetaGameComponentsLookup.Cell); }
        set {
            // Example: isCell already true and set to true again, so value equals isCell, nothing
            // runs and no event fires.
            if (value != isCell) {
                var index = MetaGameComponentsLookup.Cell;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pooled instances are tried first so that the static fallback is used only
                    // when no detached Cell component is waiting for reuse.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : cellComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the ChangeLevelPhaseFinish flag, shared by every entity that sets it
    /// while this index's pool is empty.
    /// </summary>
    static readonly TelleFen.ChangeLevelPhaseFinishComponent changeLevelPhaseFinishComponent = new TelleFen.ChangeLevelPhaseFinishComponent();

    public bool isChangeLevelPhaseFinish {
        get { return HasComponent(MetaGameComponentsLookup.ChangeLevelPhaseFinish); }
        set {
            // Guard against repeated writes: true on an entity that already has the flag, or false
            // on one that lacks it, leaves the entity and its events untouched.
            if (value != isChangeLevelPhaseFinish) {
                var index = MetaGameComponentsLookup.ChangeLevelPhaseFinish;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : changeLevelPhaseFinishComponent;

                    // Adding raises the added event once per false-to-true change, so systems
                    // reacting to this flag see each transition exactly once.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the ChangePlace flag; it is only used when the ChangePlace pool has no
    /// spare instance to reuse.
    /// </summary>
    static readonly Priravex.BSM.ChangePlaceComponent changePlaceComponent = new Priravex.BSM.ChangePlaceComponent();

    public bool isChangePlace {
        get { return HasComponent(MetaGameComponentsLookup.ChangePlace); }
        set {
            // Same toggle rule as the other flags: only a real change in presence reaches
            // AddComponent or RemoveComponent, which keeps both from throwing.
            if (value != isChangePlace) {
                var index = MetaGameComponentsLookup.ChangePlace;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : changePlaceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the Consumed flag, attached when this index's pool is empty.
    /// </summary>
    static readonly Priravex.BSM.ConsumedComponent consumedComponent = new Priravex.BSM.ConsumedComponent();

    public bool isConsumed {
        get { return HasComponent(MetaGameComponentsLookup.Consumed); }
        set {
            // Because the flag carries no data, setting it to true when it is already true cannot
            // refresh anything, and the guard skips it.
            if (value != isConsumed) {
                var index = MetaGameComponentsLookup.Consumed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : consumedComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component and raises the removed event, so
                    // groups that match on Consumed drop this entity.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reading delay without hasDelay first throws on entities that lack the component.
    /// </summary>
    public Priravex.BSM.DelayComponent delay { get { return (Priravex.BSM.DelayComponent)GetComponent(MetaGameComponentsLookup.Delay); } }
    public bool hasDelay { get { return HasComponent(MetaGameComponentsLookup.Delay); } }

    /// <summary>
    /// The float goes in as given; this method does not check sign or range, so zero or negative
    /// delays reach the readers of the component unchanged.
    /// </summary>
    public void AddDelay(float newValue) {
        var index = MetaGameComponentsLookup.Delay;
        var component = (Priravex.BSM.DelayComponent)CreateComponent(index, typeof(Priravex.BSM.DelayComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each replace raises the replaced event, so calling it every frame with a changing value
    /// triggers reactive systems on every such call.
    /// </summary>
    public void ReplaceDelay(float newValue) {
        var index = MetaGameComponentsLookup.Delay;
        var component = (Priravex.BSM.DelayComponent)CreateComponent(index, typeof(Priravex.BSM.DelayComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelay() {
        RemoveComponent(MetaGameComponentsLookup.Delay);
    }

    /// <summary>
    /// Fallback instance for the Destroyed flag, shared across entities when the pool is empty.
    /// </summary>
    static readonly Priravex.BSM.DestroyedComponent destroyedComponent = new Priravex.BSM.DestroyedComponent();

    public bool isDestroyed {
        get { return HasComponent(MetaGameComponentsLookup.Destroyed); }
        set {
            // Setting Destroyed only attaches a component; it does not destroy the entity itself,
            // and whatever watches this flag decides what happens next.
            if (value != isDestroyed) {
                var index = MetaGameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag gives the instance back to the pool, so a later
                    // isDestroyed = true on any entity can reuse it.
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.DirectionComponent direction { get { return (Priravex.BSM.DirectionComponent)GetComponent(MetaGameComponentsLookup.Direction); } }
    public bool hasDirection { get { return HasComponent(MetaGameComponentsLookup.Direction); } }

    /// <summary>
    /// UnityEngine.Vector3 is a struct, so the component keeps its own copy of the vector and later
    /// changes to the caller's variable do not reach it.
    /// </summary>
    public void AddDirection(UnityEngine.Vector3 newValue) {
        var index = MetaGameComponentsLookup.Direction;
        var component = (Priravex.BSM.DirectionComponent)CreateComponent(index, typeof(Priravex.BSM.DirectionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// To change the direction, call this rather than writing direction.value directly, because
    /// only a replace raises the event that reactive systems listen for.
    /// </summary>
    public void ReplaceDirection(UnityEngine.Vector3 newValue) {
        var index = MetaGameComponentsLookup.Direction;
        var component = (Priravex.BSM.DirectionComponent)CreateComponent(index, typeof(Priravex.BSM.DirectionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDirection() {
        RemoveComponent(MetaGameComponentsLookup.Direction);
    }

    /// <summary>
    /// The getter returns the component holding the grid, map and the two size counts together;
    /// read hasGrid first, since an absent Grid makes GetComponent throw.
    /// </summary>
    public Priravex.BSM.GridComponent grid { get { return (Priravex.BSM.GridComponent)GetComponent(MetaGameComponentsLookup.Grid); } }
    public bool hasGrid { get { return HasComponent(MetaGameComponentsLookup.Grid); } }

    /// <summary>
    /// Four values are stored together so that the grid, its map and the realRows and realColumns
    /// counts always change as one unit and can never come from different calls.
    /// </summary>
    public void AddGrid(Gamelogic.Grids2.Grid2<Priravex.BSM.MetaGameCell> newGrid, Gamelogic.Grids2.GridMap<Gamelogic.Grids2.GridPoint2> newMap, int newRealRows, int newRealColumns) {
        var index = MetaGameComponentsLookup.Grid;
        var component = (Priravex.BSM.GridComponent)CreateComponent(index, typeof(Priravex.BSM.GridComponent));
        // Every field is assigned, even on a pooled instance, so none of the four can keep a value
        // from the component's earlier owner.
        component.grid = newGrid;
        component.map = newMap;
        component.realRows = newRealRows;
        component.realColumns = newRealColumns;
        // Attaching after all four assignments means an added-event handler reading realRows or
        // realColumns sees the new counts rather than defaults or stale ones.
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the whole Grid component; there is no overload that updates only one of the four
    /// values, so callers must pass the current values for the parts they keep.
    /// </summary>
    public void ReplaceGrid(Gamelogic.Grids2.Grid2<Priravex.BSM.MetaGameCell> newGrid, Gamelogic.Grids2.GridMap<Gamelogic.Grids2.GridPoint2> newMap, int newRealRows, int newRealColumns) {
        var index = MetaGameComponentsLookup.Grid;
        var component = (Priravex.BSM.GridComponent)CreateComponent(index, typeof(Priravex.BSM.GridComponent));
        component.grid = newGrid;
        component.map = newMap;
        component.realRows = newRealRows;
        component.realColumns = newRealColumns;
        // The previous Grid component is pushed back to the pool with its grid and map references
        // still set until it is reused and overwritten.
        ReplaceComponent(index, component);
    }

    public void RemoveGrid() {
        RemoveComponent(MetaGameComponentsLookup.Grid);
    }

    public Priravex.BSM.ItemChangeSkinComponent itemChangeSkin { get { return (Priravex.BSM.ItemChangeSkinComponent)GetComponent(MetaGameComponentsLookup.ItemChangeSkin); } }
    public bool hasItemChangeSkin { get { return HasComponent(MetaGameComponentsLookup.ItemChangeSkin); } }

    /// <summary>
    /// Stores the target item as an entity reference plus the skin id string; the item entity is
    /// not changed by this call.
    /// </summary>
    public void AddItemChangeSkin(MetaGameEntity newItem, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemChangeSkin;
        var component = (Priravex.BSM.ItemChangeSkinComponent)CreateComponent(index, typeof(Priravex.BSM.ItemChangeSkinComponent));
        component.item = newItem;
        component.skinId = newSkinId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing overwrites both the item and the skinId together, so a request for a different
    /// item cannot keep the old skin id.
    /// </summary>
    public void ReplaceItemChangeSkin(MetaGameEntity newItem, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemChangeSkin;
        var component = (Priravex.BSM.ItemChangeSkinComponent)CreateComponent(index, typeof(Priravex.BSM.ItemChangeSkinComponent));
        component.item = newItem;
        component.skinId = newSkinId;
        ReplaceComponent(index, component);
    }

    public void RemoveItemChangeSkin() {
        RemoveComponent(MetaGameComponentsLookup.ItemChangeSkin);
    }

    /// <summary>
    /// Item data is read through this property; code that may run on non-item entities should test
    /// hasItem first.
    /// </summary>
    public Priravex.BSM.ItemComponent item { get { return (Priravex.BSM.ItemComponent)GetComponent(MetaGameComponentsLookup.Item); } }
    public bool hasItem { get { return HasComponent(MetaGameComponentsLookup.Item); } }

    /// <summary>
    /// Takes the id, tier and skinId strings and the dimensions grid point; all four are stored as
    /// given with no parsing or validation here.
    /// </summary>
    public void AddItem(string newId, string newTier, string newSkinId, Gamelogic.Grids2.GridPoint2 newDimensions) {
        var index = MetaGameComponentsLookup.Item;
        var component = (Priravex.BSM.ItemComponent)CreateComponent(index, typeof(Priravex.BSM.ItemComponent));
        component.id = newId;
        component.tier = newTier;
        component.skinId = newSkinId;
        // GridPoint2 is passed as a value, and the component keeps whatever dimensions the caller
        // supplied.
        component.dimensions = newDimensions;
        AddComponent(index, component);
    }

    /// <summary>
    /// All four item fields are rewritten on a replace, so changing only the tier still needs the
    /// current id, skinId and dimensions passed back in.
    /// </summary>
    public void ReplaceItem(string newId, string newTier, string newSkinId, Gamelogic.Grids2.GridPoint2 newDimensions) {
        var index = MetaGameComponentsLookup.Item;
        var component = (Priravex.BSM.ItemComponent)CreateComponent(index, typeof(Priravex.BSM.ItemComponent));
        component.id = newId;
        component.tier = newTier;
        component.skinId = newSkinId;
        component.dimensions = newDimensions;
        ReplaceComponent(index, component);
    }

    public void RemoveItem() {
        RemoveComponent(MetaGameComponentsLookup.Item);
    }

    public Priravex.BSM.ItemInitializeComponent itemInitialize { get { return (Priravex.BSM.ItemInitializeComponent)GetComponent(MetaGameComponentsLookup.ItemInitialize); } }
    public bool hasItemInitialize { get { return HasComponent(MetaGameComponentsLookup.ItemInitialize); } }

    /// <summary>
    /// Combines an id, a world position and a view controller in one component so that whatever
    /// handles it gets all three together in a single added event.
    /// </summary>
    public void AddItemInitialize(string newId, UnityEngine.Vector3 newPosition, TelleFen.IViewController newView) {
        var index = MetaGameComponentsLookup.ItemInitialize;
        var component = (Priravex.BSM.ItemInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.ItemInitializeComponent));
        component.id = newId;
        component.position = newPosition;
        component.view = newView;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing the initialize request swaps all three values at once; the view reference given
    /// here replaces the previous one rather than being merged with it.
    /// </summary>
    public void ReplaceItemInitialize(string newId, UnityEngine.Vector3 newPosition, TelleFen.IViewController newView) {
        var index = MetaGameComponentsLookup.ItemInitialize;
        var component = (Priravex.BSM.ItemInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.ItemInitializeComponent));
        component.id = newId;
        component.position = newPosition;
        component.view = newView;
        ReplaceComponent(index, component);
    }

    public void RemoveItemInitialize() {
        RemoveComponent(MetaGameComponentsLookup.ItemInitialize);
    }

    public Priravex.BSM.ItemPendingUnlockCheckComponent itemPendingUnlockCheck { get { return (Priravex.BSM.ItemPendingUnlockCheckComponent)GetComponent(MetaGameComponentsLookup.ItemPendingUnlockCheck); } }
    public bool hasItemPendingUnlockCheck { get { return HasComponent(MetaGameComponentsLookup.ItemPendingUnlockCheck); } }

    /// <summary>
    /// Records which item entity to check and its id string as two separate values; nothing here
    /// keeps itemId in step with the item entity's own Item component.
    /// </summary>
    public void AddItemPendingUnlockCheck(MetaGameEntity newItem, string newItemId) {
        var index = MetaGameComponentsLookup.ItemPendingUnlockCheck;
        var component = (Priravex.BSM.ItemPendingUnlockCheckComponent)CreateComponent(index, typeof(Priravex.BSM.ItemPendingUnlockCheckComponent));
        component.item = newItem;
        component.itemId = newItemId;
        AddComponent(index, component);
    }

    /// <summary>
    /// A replace while a check is pending overwrites both the entity reference and the id, so only
    /// the latest request stays on this entity.
    /// </summary>
    public void ReplaceItemPendingUnlockCheck(MetaGameEntity newItem, string newItemId) {
        var index = MetaGameComponentsLookup.ItemPendingUnlockCheck;
        var component = (Priravex.BSM.ItemPendingUnlockCheckComponent)CreateComponent(index, typeof(Priravex.BSM.ItemPendingUnlockCheckComponent));
        component.item = newItem;
        component.itemId = newItemId;
        ReplaceComponent(index, component);
    }

    public void RemoveItemPendingUnlockCheck() {
        RemoveComponent(MetaGameComponentsLookup.ItemPendingUnlockCheck);
    }

    public Priravex.BSM.ItemPendingUnlockComponent itemPendingUnlock { get { return (Priravex.BSM.ItemPendingUnlockComponent)GetComponent(MetaGameComponentsLookup.ItemPendingUnlock); } }
    public bool hasItemPendingUnlock { get { return HasComponent(MetaGameComponentsLookup.ItemPendingUnlock); } }

    /// <summary>
    /// Six values are stored together: the item entity, its tier and skinId, a player id, a float
    /// timeToUnlock and a long timeStamp; none is converted, so their units are whatever the caller
    /// uses.
    /// </summary>
    public void AddItemPendingUnlock(MetaGameEntity newItem, string newTier, string newSkinId, string newPlayerId, float newTimeToUnlock, long newTimeStamp) {
        var index = MetaGameComponentsLookup.ItemPendingUnlock;
        var component = (Priravex.BSM.ItemPendingUnlockComponent)CreateComponent(index, typeof(Priravex.BSM.ItemPendingUnlockComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        component.playerId = newPlayerId;
        component.timeToUnlock = newTimeToUnlock;
        // The timestamp is a long and the wait is a float, so they are kept in separate fields
        // exactly as given, and no arithmetic is done between them here.
        component.timeStamp = newTimeStamp;
        // All six fields are set before attaching, so a handler reacting to the add reads a
        // complete pending-unlock record.
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing rewrites all six fields; to keep, say, the original timeStamp, pass its current
    /// value back in.
    /// </summary>
    public void ReplaceItemPendingUnlock(MetaGameEntity newItem, string newTier, string newSkinId, string newPlayerId, float newTimeToUnlock, long newTimeStamp) {
        var index = MetaGameComponentsLookup.ItemPendingUnlock;
        var component = (Priravex.BSM.ItemPendingUnlockComponent)CreateComponent(index, typeof(Priravex.BSM.ItemPendingUnlockComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        component.playerId = newPlayerId;
        component.timeToUnlock = newTimeToUnlock;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    public void RemoveItemPendingUnlock() {
        RemoveComponent(MetaGameComponentsLookup.ItemPendingUnlock);
    }

    public Priravex.BSM.ItemSelectComponent itemSelect { get { return (Priravex.BSM.ItemSelectComponent)GetComponent(MetaGameComponentsLookup.ItemSelect); } }
    public bool hasItemSelect { get { return HasComponent(MetaGameComponentsLookup.ItemSelect); } }

    /// <summary>
    /// The component holds both an item reference and a bool, so an entity can have ItemSelect with
    /// value false, which differs from having no ItemSelect at all.
    /// </summary>
    public void AddItemSelect(MetaGameEntity newItem, bool newValue) {
        var index = MetaGameComponentsLookup.ItemSelect;
        var component = (Priravex.BSM.ItemSelectComponent)CreateComponent(index, typeof(Priravex.BSM.ItemSelectComponent));
        component.item = newItem;
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Toggling value through this method raises a replaced event each time, even when the item
    /// reference stays the same.
    /// </summary>
    public void ReplaceItemSelect(MetaGameEntity newItem, bool newValue) {
        var index = MetaGameComponentsLookup.ItemSelect;
        var component = (Priravex.BSM.ItemSelectComponent)CreateComponent(index, typeof(Priravex.BSM.ItemSelectComponent));
        component.item = newItem;
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing the component leaves hasItemSelect false, a separate state from an attached
    /// component whose value is false.
    /// </summary>
    public void RemoveItemSelect() {
        RemoveComponent(MetaGameComponentsLookup.ItemSelect);
    }

    public Priravex.BSM.ItemStateComponent itemState { get { return (Priravex.BSM.ItemStateComponent)GetComponent(MetaGameComponentsLookup.ItemState); } }
    public bool hasItemState { get { return HasComponent(MetaGameComponentsLookup.ItemState); } }

    /// <summary>
    /// The state is a PlayerItemState supplied by the caller and is stored as is.
    /// </summary>
    public void AddItemState(Priravex.BSM.PlayerItemState newState) {
        var index = MetaGameComponentsLookup.ItemState;
        var component = (Priravex.BSM.ItemStateComponent)CreateComponent(index, typeof(Priravex.BSM.ItemStateComponent));
        component.state = newState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Changing an item's state should go through this method so that the replaced event reaches
    /// systems watching ItemState.
    /// </summary>
    public void ReplaceItemState(Priravex.BSM.PlayerItemState newState) {
        var index = MetaGameComponentsLookup.ItemState;
        var component = (Priravex.BSM.ItemStateComponent)CreateComponent(index, typeof(Priravex.BSM.ItemStateComponent));
        component.state = newState;
        ReplaceComponent(index, component);
    }

    public void RemoveItemState() {
        RemoveComponent(MetaGameComponentsLookup.ItemState);
    }

    public Priravex.BSM.ItemUpgradeComponent itemUpgrade { get { return (Priravex.BSM.ItemUpgradeComponent)GetComponent(MetaGameComponentsLookup.ItemUpgrade); } }
    public bool hasItemUpgrade { get { return HasComponent(MetaGameComponentsLookup.ItemUpgrade); } }

    /// <summary>
    /// Stores the item reference with the target tier and skinId; the item's own Item component is
    /// not updated by this call.
    /// </summary>
    public void AddItemUpgrade(MetaGameEntity newItem, string newTier, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemUpgrade;
        var component = (Priravex.BSM.ItemUpgradeComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        AddComponent(index, component);
    }

    /// <summary>
    /// A second upgrade request on the same entity overwrites the first, since the component holds
    /// only one item, tier and skinId at a time.
    /// </summary>
    public void ReplaceItemUpgrade(MetaGameEntity newItem, string newTier, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemUpgrade;
        var component = (Priravex.BSM.ItemUpgradeComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        ReplaceComponent(index, component);
    }

    public void RemoveItemUpgrade() {
        RemoveComponent(MetaGameComponentsLookup.ItemUpgrade);
    }

    public Priravex.BSM.ItemUpgradeFinishComponent itemUpgradeFinish { get { return (Priravex.BSM.ItemUpgradeFinishComponent)GetComponent(MetaGameComponentsLookup.ItemUpgradeFinish); } }
    public bool hasItemUpgradeFinish { get { return HasComponent(MetaGameComponentsLookup.ItemUpgradeFinish); } }

    /// <summary>
    /// The single field is an entity reference named pendingUnlock, stored as given; nothing in
    /// this method checks that the referenced entity carries a PendingUnlock component.
    /// </summary>
    public void AddItemUpgradeFinish(MetaGameEntity newPendingUnlock) {
        var index = MetaGameComponentsLookup.ItemUpgradeFinish;
        var component = (Priravex.BSM.ItemUpgradeFinishComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeFinishComponent));
        component.pendingUnlock = newPendingUnlock;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing points at a different entity; the previous reference goes back to the pool inside
    /// the old instance.
    /// </summary>
    public void ReplaceItemUpgradeFinish(MetaGameEntity newPendingUnlock) {
        var index = MetaGameComponentsLookup.ItemUpgradeFinish;
        var component = (Priravex.BSM.ItemUpgradeFinishComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeFinishComponent));
        component.pendingUnlock = newPendingUnlock;
        ReplaceComponent(index, component);
    }

    public void RemoveItemUpgradeFinish() {
        RemoveComponent(MetaGameComponentsLookup.ItemUpgradeFinish);
    }

    public Priravex.BSM.ItemUpgradeStartComponent itemUpgradeStart { get { return (Priravex.BSM.ItemUpgradeStartComponent)GetComponent(MetaGameComponentsLookup.ItemUpgradeStart); } }
    public bool hasItemUpgradeStart { get { return HasComponent(MetaGameComponentsLookup.ItemUpgradeStart); } }

    /// <summary>
    /// Same three values as ItemUpgrade, but stored under the ItemUpgradeStart index, so the two
    /// components are separate and one can exist without the other.
    /// </summary>
    public void AddItemUpgradeStart(MetaGameEntity newItem, string newTier, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemUpgradeStart;
        var component = (Priravex.BSM.ItemUpgradeStartComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeStartComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps the start request as a whole, raising the replaced event with the new item, tier and
    /// skinId.
    /// </summary>
    public void ReplaceItemUpgradeStart(MetaGameEntity newItem, string newTier, string newSkinId) {
        var index = MetaGameComponentsLookup.ItemUpgradeStart;
        var component = (Priravex.BSM.ItemUpgradeStartComponent)CreateComponent(index, typeof(Priravex.BSM.ItemUpgradeStartComponent));
        component.item = newItem;
        component.tier = newTier;
        component.skinId = newSkinId;
        ReplaceComponent(index, component);
    }

    public void RemoveItemUpgradeStart() {
        RemoveComponent(MetaGameComponentsLookup.ItemUpgradeStart);
    }

    /// <summary>
    /// This getter and the members below it work with the MetaGameModeStart component that holds a
    /// game mode id.
    /// </summary>
    public Priravex.BSM.MetaGameModeStartComponent metaGameModeStart { get { return (Priravex.BSM.MetaGameModeStartComponent)GetComponent(MetaGameComponentsLookup.MetaGameModeStart); } }
    public bool hasMetaGameModeStart { get { return HasComponent(MetaGameComponentsLookup.MetaGameModeStart); } }

    /// <summary>
    /// The game mode id is stored unchanged; an empty or null id is not rejected here.
    /// </summary>
    public void AddMetaGameModeStart(string newGameModeId) {
        var index = MetaGameComponentsLookup.MetaGameModeStart;
        var component = (Priravex.BSM.MetaGameModeStartComponent)CreateComponent(index, typeof(Priravex.BSM.MetaGameModeStartComponent));
        component.gameModeId = newGameModeId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this when a mode start may already be pending on the entity, since AddMetaGameModeStart
    /// would throw in that case.
    /// </summary>
    public void ReplaceMetaGameModeStart(string newGameModeId) {
        var index = MetaGameComponentsLookup.MetaGameModeStart;
        var component = (Priravex.BSM.MetaGameModeStartComponent)CreateComponent(index, typeof(Priravex.BSM.MetaGameModeStartComponent));
        component.gameModeId = newGameModeId;
        ReplaceComponent(index, component);
    }

    public void RemoveMetaGameModeStart() {
        RemoveComponent(MetaGameComponentsLookup.MetaGameModeStart);
    }

    /// <summary>
    /// Fallback instance for the MissionChecker flag, attached when this index's pool has nothing
    /// to reuse.
    /// </summary>
    static readonly TelleFen.MissionCheckerComponent missionCheckerComponent = new TelleFen.MissionCheckerComponent();

    public bool isMissionChecker {
        get { return HasComponent(MetaGameComponentsLookup.MissionChecker); }
        set {
            // Setting the flag to its current value does nothing, so repeated writes raise no
            // events.
            if (value != isMissionChecker) {
                var index = MetaGameComponentsLookup.MissionChecker;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : missionCheckerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the Movable flag; entities that set it while the pool is empty all
    /// share this object.
    /// </summary>
    static readonly Priravex.BSM.MovableComponent movableComponent = new Priravex.BSM.MovableComponent();

    public bool isMovable {
        get { return HasComponent(MetaGameComponentsLookup.Movable); }
        set {
            // Only a real change in presence reaches the component calls, so toggling in a loop
            // with the same value costs one HasComponent check per write.
            if (value != isMovable) {
                var index = MetaGameComponentsLookup.Movable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.NPCInitializeComponent nPCInitialize { get { return (Priravex.BSM.NPCInitializeComponent)GetComponent(MetaGameComponentsLookup.NPCInitialize); } }
    public bool hasNPCInitialize { get { return HasComponent(MetaGameComponentsLookup.NPCInitialize); } }

    /// <summary>
    /// Stores just a Vector3 position, copied into the component because Vector3 is a struct.
    /// </summary>
    public void AddNPCInitialize(UnityEngine.Vector3 newPosition) {
        var index = MetaGameComponentsLookup.NPCInitialize;
        var component = (Priravex.BSM.NPCInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.NPCInitializeComponent));
        component.position = newPosition;
        AddComponent(index, component);
    }

    public void ReplaceNPCInitialize(UnityEngine.Vector3 newPosition) {
        var index = MetaGameComponentsLookup.NPCInitialize;
        var component = (Priravex.BSM.NPCInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.NPCInitializeComponent));
        component.position = newPosition;
        ReplaceComponent(index, component);
    }

    public void RemoveNPCInitialize() {
        RemoveComponent(MetaGameComponentsLookup.NPCInitialize);
    }

    public Priravex.BSM.NPCMoveComponent nPCMove { get { return (Priravex.BSM.NPCMoveComponent)GetComponent(MetaGameComponentsLookup.NPCMove); } }
    public bool hasNPCMove { get { return HasComponent(MetaGameComponentsLookup.NPCMove); } }

    /// <summary>
    /// Keeps a velocity and a target in one component; it is stored under a different index from
    /// the Velocity component below, so setting one leaves the other unchanged.
    /// </summary>
    public void AddNPCMove(float newVelocity, UnityEngine.Vector3 newTarget) {
        var index = MetaGameComponentsLookup.NPCMove;
        var component = (Priravex.BSM.NPCMoveComponent)CreateComponent(index, typeof(Priravex.BSM.NPCMoveComponent));
        component.velocity = newVelocity;
        component.target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing swaps velocity and target together; to change only the target, pass the current
    /// velocity back in.
    /// </summary>
    public void ReplaceNPCMove(float newVelocity, UnityEngine.Vector3 newTarget) {
        var index = MetaGameComponentsLookup.NPCMove;
        var component = (Priravex.BSM.NPCMoveComponent)CreateComponent(index, typeof(Priravex.BSM.NPCMoveComponent));
        component.velocity = newVelocity;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveNPCMove() {
        RemoveComponent(MetaGameComponentsLookup.NPCMove);
    }

    /// <summary>
    /// Fallback instance attached by the isNP setter when the NP pool is empty; like the other flag
    /// fallbacks, it is shared among entities.
    /// </summary>
    static readonly Priravex.BSM.NPComponent nPComponent = new Priravex.BSM.NPComponent();

    public bool isNP {
        get { return HasComponent(MetaGameComponentsLookup.NP); }
        set {
            // Same guard as the other flags: no AddComponent or RemoveComponent call unless the
            // presence of NP actually changes.
            if (value != isNP) {
                var index = MetaGameComponentsLookup.NP;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nPComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.OpenSagaMapComponent openSagaMap { get { return (TelleFen.OpenSagaMapComponent)GetComponent(MetaGameComponentsLookup.OpenSagaMap); } }
    public bool hasOpenSagaMap { get { return HasComponent(MetaGameComponentsLookup.OpenSagaMap); } }

    /// <summary>
    /// Stores a recipe id string as given; nothing here checks that it names an existing recipe.
    /// </summary>
    public void AddOpenSagaMap(string newRecipeId) {
        var index = MetaGameComponentsLookup.OpenSagaMap;
        var component = (TelleFen.OpenSagaMapComponent)CreateComponent(index, typeof(TelleFen.OpenSagaMapComponent));
        component.recipeId = newRecipeId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing overwrites the recipe id and raises the replaced event for systems watching
    /// OpenSagaMap.
    /// </summary>
    public void ReplaceOpenSagaMap(string newRecipeId) {
        var index = MetaGameComponentsLookup.OpenSagaMap;
        var component = (TelleFen.OpenSagaMapComponent)CreateComponent(index, typeof(TelleFen.OpenSagaMapComponent));
        component.recipeId = newRecipeId;
        ReplaceComponent(index, component);
    }

    public void RemoveOpenSagaMap() {
        RemoveComponent(MetaGameComponentsLookup.OpenSagaMap);
    }

    public Priravex.BSM.ParentComponent parent { get { return (Priravex.BSM.ParentComponent)GetComponent(MetaGameComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(MetaGameComponentsLookup.Parent); } }

    /// <summary>
    /// Takes an IViewController as the parent value, the same interface used by AddView and
    /// AddItemInitialize, and stores the reference without copying.
    /// </summary>
    public void AddParent(TelleFen.IViewController newValue) {
        var index = MetaGameComponentsLookup.Parent;
        var component = (Priravex.BSM.ParentComponent)CreateComponent(index, typeof(Priravex.BSM.ParentComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Re-parenting through this method swaps the stored controller; whether anything in the scene
    /// moves depends on the systems that react to the change.
    /// </summary>
    public void ReplaceParent(TelleFen.IViewController newValue) {
        var index = MetaGameComponentsLookup.Parent;
        var component = (Priravex.BSM.ParentComponent)CreateComponent(index, typeof(Priravex.BSM.ParentComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveParent() {
        RemoveComponent(MetaGameComponentsLookup.Parent);
    }

    public Priravex.BSM.PendingUnlockComponent pendingUnlock { get { return (Priravex.BSM.PendingUnlockComponent)GetComponent(MetaGameComponentsLookup.PendingUnlock); } }
    public bool hasPendingUnlock { get { return HasComponent(MetaGameComponentsLookup.PendingUnlock); } }

    /// <summary>
    /// Holds a player id, a float timeToUnlock and a long timeStamp; unlike ItemPendingUnlock it
    /// has no item reference, tier or skin.
    /// </summary>
    public void AddPendingUnlock(string newPlayerId, float newTimeToUnlock, long newTimeStamp) {
        var index = MetaGameComponentsLookup.PendingUnlock;
        var component = (Priravex.BSM.PendingUnlockComponent)CreateComponent(index, typeof(Priravex.BSM.PendingUnlockComponent));
        component.playerId = newPlayerId;
        component.timeToUnlock = newTimeToUnlock;
        component.timeStamp = newTimeStamp;
        AddComponent(index, component);
    }

    /// <summary>
    /// All three values are rewritten, so a replace with a new timeStamp must also pass the player
    /// id and wait time again.
    /// </summary>
    public void ReplacePendingUnlock(string newPlayerId, float newTimeToUnlock, long newTimeStamp) {
        var index = MetaGameComponentsLookup.PendingUnlock;
        var component = (Priravex.BSM.PendingUnlockComponent)CreateComponent(index, typeof(Priravex.BSM.PendingUnlockComponent));
        component.playerId = newPlayerId;
        component.timeToUnlock = newTimeToUnlock;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    public void RemovePendingUnlock() {
        RemoveComponent(MetaGameComponentsLookup.PendingUnlock);
    }

    public Priravex.BSM.PlaceAddItemComponent placeAddItem { get { return (Priravex.BSM.PlaceAddItemComponent)GetComponent(MetaGameComponentsLookup.PlaceAddItem); } }
    public bool hasPlaceAddItem { get { return HasComponent(MetaGameComponentsLookup.PlaceAddItem); } }

    /// <summary>
    /// Pairs a position with the item entity to add; the Vector3 is copied, while the entity is
    /// kept by reference.
    /// </summary>
    public void AddPlaceAddItem(UnityEngine.Vector3 newPosition, MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceAddItem;
        var component = (Priravex.BSM.PlaceAddItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceAddItemComponent));
        component.position = newPosition;
        component.item = newItem;
        AddComponent(index, component);
    }

    /// <summary>
    /// A replace keeps only the latest add request on this entity, dropping any earlier position
    /// and item.
    /// </summary>
    public void ReplacePlaceAddItem(UnityEngine.Vector3 newPosition, MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceAddItem;
        var component = (Priravex.BSM.PlaceAddItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceAddItemComponent));
        component.position = newPosition;
        component.item = newItem;
        ReplaceComponent(index, component);
    }

    public void RemovePlaceAddItem() {
        RemoveComponent(MetaGameComponentsLookup.PlaceAddItem);
    }

    public Priravex.BSM.PlaceAnimateComponent placeAnimate { get { return (Priravex.BSM.PlaceAnimateComponent)GetComponent(MetaGameComponentsLookup.PlaceAnimate); } }
    public bool hasPlaceAnimate { get { return HasComponent(MetaGameComponentsLookup.PlaceAnimate); } }

    /// <summary>
    /// Stores a trigger string for the place; it is not checked against anything here.
    /// </summary>
    public void AddPlaceAnimate(string newTrigger) {
        var index = MetaGameComponentsLookup.PlaceAnimate;
        var component = (Priravex.BSM.PlaceAnimateComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceAnimateComponent));
        component.trigger = newTrigger;
        AddComponent(index, component);
    }

    /// <summary>
    /// Even the same trigger string raises the replaced event, so repeated calls can make reacting
    /// systems run again.
    /// </summary>
    public void ReplacePlaceAnimate(string newTrigger) {
        var index = MetaGameComponentsLookup.PlaceAnimate;
        var component = (Priravex.BSM.PlaceAnimateComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceAnimateComponent));
        component.trigger = newTrigger;
        ReplaceComponent(index, component);
    }

    public void RemovePlaceAnimate() {
        RemoveComponent(MetaGameComponentsLookup.PlaceAnimate);
    }

    /// <summary>
    /// Fallback instance for the PlaceChangeFinish flag, shared by every entity that sets it while
    /// the pool is empty.
    /// </summary>
    static readonly TelleFen.PlaceChangeFinishComponent placeChangeFinishComponent = new TelleFen.PlaceChangeFinishComponent();

    public bool isPlaceChangeFinish {
        get { return HasComponent(MetaGameComponentsLookup.PlaceChangeFinish); }
        set {
            // The guard keeps the flag's add and remove events to real transitions only.
            if (value != isPlaceChangeFinish) {
                var index = MetaGameComponentsLookup.PlaceChangeFinish;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : placeChangeFinishComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.PlaceComponent place { get { return (Priravex.BSM.PlaceComponent)GetComponent(MetaGameComponentsLookup.Place); } }
    public bool hasPlace { get { return HasComponent(MetaGameComponentsLookup.Place); } }

    /// <summary>
    /// Stores an id, a GridPoint2 dimension and a float minProgresion exactly as supplied, with no
    /// range check on the float.
    /// </summary>
    public void AddPlace(string newId, Gamelogic.Grids2.GridPoint2 newDimension, float newMinProgresion) {
        var index = MetaGameComponentsLookup.Place;
        var component = (Priravex.BSM.PlaceComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceComponent));
        component.id = newId;
        component.dimension = newDimension;
        component.minProgresion = newMinProgresion;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing rewrites id, dimension and minProgresion together, so all three must be supplied
    /// even when only one changes.
    /// </summary>
    public void ReplacePlace(string newId, Gamelogic.Grids2.GridPoint2 newDimension, float newMinProgresion) {
        var index = MetaGameComponentsLookup.Place;
        var component = (Priravex.BSM.PlaceComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceComponent));
        component.id = newId;
        component.dimension = newDimension;
        component.minProgresion = newMinProgresion;
        ReplaceComponent(index, component);
    }

    public void RemovePlace() {
        RemoveComponent(MetaGameComponentsLookup.Place);
    }

    public Priravex.BSM.PlaceInitializationComponent placeInitialization { get { return (Priravex.BSM.PlaceInitializationComponent)GetComponent(MetaGameComponentsLookup.PlaceInitialization); } }
    public bool hasPlaceInitialization { get { return HasComponent(MetaGameComponentsLookup.PlaceInitialization); } }

    /// <summary>
    /// Keeps only an id, under the PlaceInitialization index, separate from the PlaceInitialize
    /// flag declared below.
    /// </summary>
    public void AddPlaceInitialization(string newId) {
        var index = MetaGameComponentsLookup.PlaceInitialization;
        var component = (Priravex.BSM.PlaceInitializationComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceInitializationComponent));
        component.id = newId;
        AddComponent(index, component);
    }

    public void ReplacePlaceInitialization(string newId) {
        var index = MetaGameComponentsLookup.PlaceInitialization;
        var component = (Priravex.BSM.PlaceInitializationComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceInitializationComponent));
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemovePlaceInitialization() {
        RemoveComponent(MetaGameComponentsLookup.PlaceInitialization);
    }

    /// <summary>
    /// Fallback instance for the PlaceInitialize flag; note that this flag and the
    /// PlaceInitialization data component occupy two different indices.
    /// </summary>
    static readonly TelleFen.PlaceInitializeComponent placeInitializeComponent = new TelleFen.PlaceInitializeComponent();

    public bool isPlaceInitialize {
        get { return HasComponent(MetaGameComponentsLookup.PlaceInitialize); }
        set {
            // No-op when the flag already matches the requested value, so the added event fires
            // once per transition.
            if (value != isPlaceInitialize) {
                var index = MetaGameComponentsLookup.PlaceInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : placeInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.PlaceMoveItemComponent placeMoveItem { get { return (Priravex.BSM.PlaceMoveItemComponent)GetComponent(MetaGameComponentsLookup.PlaceMoveItem); } }
    public bool hasPlaceMoveItem { get { return HasComponent(MetaGameComponentsLookup.PlaceMoveItem); } }

    /// <summary>
    /// Same shape as PlaceAddItem, a position plus an item entity, but kept under its own index, so
    /// a pending move and a pending add can sit on one entity at once.
    /// </summary>
    public void AddPlaceMoveItem(UnityEngine.Vector3 newPosition, MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceMoveItem;
        var component = (Priravex.BSM.PlaceMoveItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceMoveItemComponent));
        component.position = newPosition;
        component.item = newItem;
        AddComponent(index, component);
    }

    /// <summary>
    /// A replace overwrites the pending move's target position and item in a single step.
    /// </summary>
    public void ReplacePlaceMoveItem(UnityEngine.Vector3 newPosition, MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceMoveItem;
        var component = (Priravex.BSM.PlaceMoveItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceMoveItemComponent));
        component.position = newPosition;
        component.item = newItem;
        ReplaceComponent(index, component);
    }

    public void RemovePlaceMoveItem() {
        RemoveComponent(MetaGameComponentsLookup.PlaceMoveItem);
    }

    public Priravex.BSM.PlaceRemoveItemComponent placeRemoveItem { get { return (Priravex.BSM.PlaceRemoveItemComponent)GetComponent(MetaGameComponentsLookup.PlaceRemoveItem); } }
    public bool hasPlaceRemoveItem { get { return HasComponent(MetaGameComponentsLookup.PlaceRemoveItem); } }

    /// <summary>
    /// Stores only the item entity reference; the item is not changed by this call.
    /// </summary>
    public void AddPlaceRemoveItem(MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceRemoveItem;
        var component = (Priravex.BSM.PlaceRemoveItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceRemoveItemComponent));
        component.item = newItem;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing swaps which item the removal request points at and returns the old instance to the
    /// pool.
    /// </summary>
    public void ReplacePlaceRemoveItem(MetaGameEntity newItem) {
        var index = MetaGameComponentsLookup.PlaceRemoveItem;
        var component = (Priravex.BSM.PlaceRemoveItemComponent)CreateComponent(index, typeof(Priravex.BSM.PlaceRemoveItemComponent));
        component.item = newItem;
        ReplaceComponent(index, component);
    }

    public void RemovePlaceRemoveItem() {
        RemoveComponent(MetaGameComponentsLookup.PlaceRemoveItem);
    }

    public Priravex.BSM.PositionComponent position { get { return (Priravex.BSM.PositionComponent)GetComponent(MetaGameComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(MetaGameComponentsLookup.Position); } }

    /// <summary>
    /// The position is copied into the component because Vector3 is a value type.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = MetaGameComponentsLookup.Position;
        var component = (Priravex.BSM.PositionComponent)CreateComponent(index, typeof(Priravex.BSM.PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Moving an entity through this method raises the replaced event, which is how
    /// position-watching systems see the move; writing position.value in place would not notify
    /// them.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = MetaGameComponentsLookup.Position;
        var component = (Priravex.BSM.PositionComponent)CreateComponent(index, typeof(Priravex.BSM.PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(MetaGameComponentsLookup.Position);
    }

    /// <summary>
    /// Fallback instance for the RewardChecker flag, attached when this index's pool has nothing to
    /// reuse.
    /// </summary>
    static readonly TelleFen.RewardCheckerComponent rewardCheckerComponent = new TelleFen.RewardCheckerComponent();

    public bool isRewardChecker {
        get { return HasComponent(MetaGameComponentsLookup.RewardChecker); }
        set {
            // Repeated writes of the same value are skipped, so neither AddComponent nor
            // RemoveComponent is called for them.
            if (value != isRewardChecker) {
                var index = MetaGameComponentsLookup.RewardChecker;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rewardCheckerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Fallback instance for the Selected flag, shared among every entity that sets it while the
    /// pool is empty.
    /// </summary>
    static readonly Priravex.BSM.SelectedComponent selectedComponent = new Priravex.BSM.SelectedComponent();

    public bool isSelected {
        get { return HasComponent(MetaGameComponentsLookup.Selected); }
        set {
            // Example: isSelected is false and set to true; with an empty pool the static
            // selectedComponent is attached, and setting false later returns it to the pool.
            if (value != isSelected) {
                var index = MetaGameComponentsLookup.Selected;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : selectedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.SkinComponent skin { get { return (Priravex.BSM.SkinComponent)GetComponent(MetaGameComponentsLookup.Skin); } }
    public bool hasSkin { get { return HasComponent(MetaGameComponentsLookup.Skin); } }

    /// <summary>
    /// Stores a skin id string as given.
    /// </summary>
    public void AddSkin(string newId) {
        var index = MetaGameComponentsLookup.Skin;
        var component = (Priravex.BSM.SkinComponent)CreateComponent(index, typeof(Priravex.BSM.SkinComponent));
        component.id = newId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use when the entity may already have a Skin component; the old instance goes back to the
    /// pool.
    /// </summary>
    public void ReplaceSkin(string newId) {
        var index = MetaGameComponentsLookup.Skin;
        var component = (Priravex.BSM.SkinComponent)CreateComponent(index, typeof(Priravex.BSM.SkinComponent));
        component.id = newId;
        ReplaceComponent(index, component);
    }

    public void RemoveSkin() {
        RemoveComponent(MetaGameComponentsLookup.Skin);
    }

    public Priravex.BSM.SkinInitializeComponent skinInitialize { get { return (Priravex.BSM.SkinInitializeComponent)GetComponent(MetaGameComponentsLookup.SkinInitialize); } }
    public bool hasSkinInitialize { get { return HasComponent(MetaGameComponentsLookup.SkinInitialize); } }

    /// <summary>
    /// Holds the item entity and the skin id to apply, in the same shape as ItemChangeSkin but
    /// under a separate index.
    /// </summary>
    public void AddSkinInitialize(MetaGameEntity newItem, string newSkinId) {
        var index = MetaGameComponentsLookup.SkinInitialize;
        var component = (Priravex.BSM.SkinInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.SkinInitializeComponent));
        component.item = newItem;
        component.skinId = newSkinId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing overwrites both the item reference and the skin id in one step.
    /// </summary>
    public void ReplaceSkinInitialize(MetaGameEntity newItem, string newSkinId) {
        var index = MetaGameComponentsLookup.SkinInitialize;
        var component = (Priravex.BSM.SkinInitializeComponent)CreateComponent(index, typeof(Priravex.BSM.SkinInitializeComponent));
        component.item = newItem;
        component.skinId = newSkinId;
        ReplaceComponent(index, component);
    }

    public void RemoveSkinInitialize() {
        RemoveComponent(MetaGameComponentsLookup.SkinInitialize);
    }

    /// <summary>
    /// Fallback instance for the TutorialChecker flag, attached when the pool is empty.
    /// </summary>
    static readonly TelleFen.TutorialCheckerComponent tutorialCheckerComponent = new TelleFen.TutorialCheckerComponent();

    public bool isTutorialChecker {
        get { return HasComponent(MetaGameComponentsLookup.TutorialChecker); }
        set {
            // Same transition guard as the other flags, so setting it to its current value raises
            // no events.
            if (value != isTutorialChecker) {
                var index = MetaGameComponentsLookup.TutorialChecker;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tutorialCheckerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public Priravex.BSM.VelocityComponent velocity { get { return (Priravex.BSM.VelocityComponent)GetComponent(MetaGameComponentsLookup.Velocity); } }
    public bool hasVelocity { get { return HasComponent(MetaGameComponentsLookup.Velocity); } }

    /// <summary>
    /// The float is stored unchanged; zero or negative values are not rejected here.
    /// </summary>
    public void AddVelocity(float newValue) {
        var index = MetaGameComponentsLookup.Velocity;
        var component = (Priravex.BSM.VelocityComponent)CreateComponent(index, typeof(Priravex.BSM.VelocityComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call raises the replaced event, even when newValue equals the current velocity.
    /// </summary>
    public void ReplaceVelocity(float newValue) {
        var index = MetaGameComponentsLookup.Velocity;
        var component = (Priravex.BSM.VelocityComponent)CreateComponent(index, typeof(Priravex.BSM.VelocityComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveVelocity() {
        RemoveComponent(MetaGameComponentsLookup.Velocity);
    }

    /// <summary>
    /// The entity's view controller lives in this component; read hasView first, since a missing
    /// view makes GetComponent throw.
    /// </summary>
    public Priravex.BSM.ViewComponent view { get { return (Priravex.BSM.ViewComponent)GetComponent(MetaGameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(MetaGameComponentsLookup.View); } }

    /// <summary>
    /// Stores the controller reference as given; nothing here binds it to the entity, sets it up or
    /// checks it for null.
    /// </summary>
    public void AddView(TelleFen.IViewController newInstance) {
        var index = MetaGameComponentsLookup.View;
        var component = (Priravex.BSM.ViewComponent)CreateComponent(index, typeof(Priravex.BSM.ViewComponent));
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping views raises the replaced event, and the old ViewComponent instance goes to the
    /// pool with its controller reference still set until it is reused.
    /// </summary>
    public void ReplaceView(TelleFen.IViewController newInstance) {
        var index = MetaGameComponentsLookup.View;
        var component = (Priravex.BSM.ViewComponent)CreateComponent(index, typeof(Priravex.BSM.ViewComponent));
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only the component; the controller it referenced is not disposed or otherwise
    /// touched by this call.
    /// </summary>
    public void RemoveView() {
        RemoveComponent(MetaGameComponentsLookup.View);
    }
}
