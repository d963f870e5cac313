/*
 * Gives the game entity typed accessors, each tied to a fixed integer slot in the entity's
 * component storage. Value components get a getter, a has-check and Add, Replace and Remove
 * methods, which build a fresh component for the slot with CreateComponent and hand it to the
 * entity. Flag components are a bool property whose setter attaches or detaches a marker instance.
 * Listener components hold a List of callback interfaces, and their single-listener overloads edit
 * that list and then store it again through Replace. Each member hard-codes its slot number, so
 * the getter, has-check and mutators of one component must all use the same number. Value and flag
 * slots here run from 149 to 169, and listener slots from 354 to 360.
 */
using System.Collections.Generic;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TelleFen;

public sealed partial class GameEntity : Entitas.Entity, IDestroyedEntity, ILifeTimeEntity, IConsumedEntity, IFinishedEntity, IDelayEntity, IGameModeStartEntity, IActivatedEntity
{

/// <summary>
/// Adds one listener and creates the list on first use. Example: with no component present, the
/// has-check is false, so a new empty list gets the listener and Replace stores it, leaving one
/// entry. This path uses Replace even when nothing is attached yet, so Replace also has to attach.
/// </summary>
public void AddGameActivatedRemovedListener(IGameActivatedRemovedListener value) {
var listeners = hasGameActivatedRemovedListener
? gameActivatedRemovedListener.value
: new List<IGameActivatedRemovedListener>();
// Duplicates are not checked. Adding the same listener twice stores two entries, and each entry is
// a separate item in the list.
listeners.Add(value);
// The list is stored again through Replace even when it is the same object that was just edited.
// The change then goes through the entity as a replacement of the slot. Editing the list in place
// alone would bypass the entity entirely.
ReplaceGameActivatedRemovedListener(listeners);
}

/// <summary>
/// Expects the listener component to be attached already, because it reads the list without
/// checking the has-property first.
/// </summary>
public void RemoveGameActivatedRemovedListener(IGameActivatedRemovedListener value, bool removeComponentWhenEmpty = true) {
var listeners = gameActivatedRemovedListener.value;
// List.Remove drops only the first matching entry and does nothing if the listener is not in the
// list. A listener added twice needs two removals.
listeners.Remove(value);
// Example: removing the only listener leaves Count at 0. With the default flag, the whole
// component is detached. With removeComponentWhenEmpty set to false, the component stays attached
// and holds an empty list.
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveGameActivatedRemovedListener();
} else {
// Reached whenever listeners remain, or when emptying is allowed to keep the component. The edited
// list is stored again so the entity sees the change.
ReplaceGameActivatedRemovedListener(listeners);
}
}

/// <summary>
/// Meant to be read after hasGameDestroyedListener confirms that slot 16 is filled. The cast
/// assumes that slot always holds a GameDestroyedListenerComponent.
/// </summary>
public GameDestroyedListenerComponent gameDestroyedListener { get { return (GameDestroyedListenerComponent)GetComponent(16); } }
public bool hasGameDestroyedListener { get { return HasComponent(16); } }

/// <summary>
/// Stores the caller's list reference, not a copy. Later edits the caller makes to that list
/// therefore change the attached component's list too.
/// </summary>
public void AddGameDestroyedListener(List<IGameDestroyedListener> newValue) {
var index = 16;
var component = CreateComponent<GameDestroyedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

/// <summary>
/// Builds a new component object for slot 16 instead of changing the attached one, then swaps it in
/// with ReplaceComponent.
/// </summary>
public void ReplaceGameDestroyedListener(List<IGameDestroyedListener> newValue) {
var index = 16;
var component = CreateComponent<GameDestroyedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveGameDestroyedListener() {
RemoveComponent(16);
}

/// <summary>
/// Same create-on-first-use flow as the listener overload above, applied to the slot 16 list.
/// </summary>
public void AddGameDestroyedListener(IGameDestroyedListener value) {
var listeners = hasGameDestroyedListener
? gameDestroyedListener.value
: new List<IGameDestroyedListener>();
listeners.Add(value);
ReplaceGameDestroyedListener(listeners);
}

/// <summary>
/// Also reads slot 16 without a has-check, so a destroyed-listener component must already be
/// present before a listener is removed.
/// </summary>
public void RemoveGameDestroyedListener(IGameDestroyedListener value, bool removeComponentWhenEmpty = true) {
var listeners = gameDestroyedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveGameDestroyedListener();
} else {
ReplaceGameDestroyedListener(listeners);
}
}

/// <summary>
/// Listener slot 17 holds its own list, so destroyed and finished listeners are registered and
/// removed independently.
/// </summary>
public GameFinishedListenerComponent gameFinishedListener { get { return (GameFinishedListenerComponent)GetComponent(17); } }
public bool hasGameFinishedListener { get { return HasComponent(17); } }

public void AddGameFinishedListener(List<IGameFinishedListener> newValue) {
var index = 17;
var component = CreateComponent<GameFinishedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceGameFinishedListener(List<IGameFinishedListener> newValue) {
var index = 17;
var component = CreateComponent<GameFinishedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveGameFinishedListener() {
RemoveComponent(17);
}

/// <summary>
/// Appends to the slot 17 list, or starts a new list if none exists. It then stores the list again
/// so the entity registers the change.
/// </summary>
public void AddGameFinishedListener(IGameFinishedListener value) {
var listeners = hasGameFinishedListener
? gameFinishedListener.value
: new List<IGameFinishedListener>();
listeners.Add(value);
ReplaceGameFinishedListener(listeners);
}

/// <summary>
/// Expects slot 17 to be filled. An emptied list detaches the component unless
/// removeComponentWhenEmpty is false.
/// </summary>
public void RemoveGameFinishedListener(IGameFinishedListener value, bool removeComponentWhenEmpty = true) {
var listeners = gameFinishedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveGameFinishedListener();
} else {
ReplaceGameFinishedListener(listeners);
}
}

/// <summary>
/// Slot 149 holds a single string id. Read hasGameModeStart first when the component may be
/// missing.
/// </summary>
public GameModeStartComponent gameModeStart
{
get { return (GameModeStartComponent)GetComponent(149); }
}

public bool hasGameModeStart
{
get { return HasComponent(149); }
}

/// <summary>
/// The id is stored as given. Null or empty strings are not rejected here, so any checking has to
/// happen in the callers.
/// </summary>
public void AddGameModeStart(string newGameModeId)
{
var index = 149;
var component = CreateComponent<GameModeStartComponent>(index);
component.gameModeId = newGameModeId;
AddComponent(index, component);
}

/// <summary>
/// Creates a new component holding the new id and swaps it into slot 149 in place of the previous
/// one.
/// </summary>
public void ReplaceGameModeStart(string newGameModeId)
{
var index = 149;
var component = CreateComponent<GameModeStartComponent>(index);
component.gameModeId = newGameModeId;
ReplaceComponent(index, component);
}

public void RemoveGameModeStart()
{
RemoveComponent(149);
}

        /// <summary>
        /// Slot 150 holds a single name string. It follows the same getter and has-check pairing as
        /// the other value slots.
        /// </summary>
        public GameplayTriggerComponent gameplayTrigger
        {
            get { return (GameplayTriggerComponent) GetComponent(150); }
        }

        public bool hasGameplayTrigger
        {
            get { return HasComponent(150); }
        }

        /// <summary>
        /// The name is assigned unchecked, like the other string-valued components in this class.
        /// </summary>
        public void AddGameplayTrigger(string newName)
        {
            var index = 150;
            var component = CreateComponent<GameplayTriggerComponent>(index);
            component.name = newName;
            AddComponent(index, component);
        }

        public void ReplaceGameplayTrigger(string newName)
        {
            var index = 150;
            var component = CreateComponent<GameplayTriggerComponent>(index);
            component.name = newName;
            ReplaceComponent(index, component);
        }

        public void RemoveGameplayTrigger()
        {
            RemoveComponent(150);
        }

	#pragma warning disable 612
	/// <summary>
	/// Boolean view of slot 151. Reading it only checks whether the slot is filled. Writing it
	/// attaches or detaches the marker component.
	/// </summary>
	public bool isGolemLayer
	{
		get { return HasComponent(151); }
		set
		{
			// Comparing with the current state turns repeated sets into no-ops. Setting true twice
			// never tries to add a second marker, and setting false with no marker never tries to
			// remove one.
			if (value != isGolemLayer)
			{
				var index = 151;
				if (value)
				{
					// Reuses a pooled component for slot 151 when the pool has one. Otherwise it
					// falls back to the golemLayerComponent instance instead of allocating a new
					// object.
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: golemLayerComponent;

					AddComponent(index, component);
				}
				else
				{
					// Setting false detaches the marker from slot 151. Afterwards the getter reads
					// false until the property is set to true again.
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Same toggle pattern as isGolemLayer but on slot 152, so the two flags are independent.
	/// Setting one never changes the other.
	/// </summary>
	public bool isGolemLayerOpen
	{
		get { return HasComponent(152); }
		set
		{
			if (value != isGolemLayerOpen)
			{
				var index = 152;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: golemLayerOpenComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

/// <summary>
/// Listener slot 354 keeps its own list of open listeners, separate from the removed-listener list
/// in slot 355.
/// </summary>
public GolemLayerOpenListenerComponent golemLayerOpenListener { get { return (GolemLayerOpenListenerComponent)GetComponent(354); } }
public bool hasGolemLayerOpenListener { get { return HasComponent(354); } }

public void AddGolemLayerOpenListener(List<IGolemLayerOpenListener> newValue) {
var index = 354;
var component = CreateComponent<GolemLayerOpenListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceGolemLayerOpenListener(List<IGolemLayerOpenListener> newValue) {
var index = 354;
var component = CreateComponent<GolemLayerOpenListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveGolemLayerOpenListener() {
RemoveComponent(354);
}

/// <summary>
/// Creates the slot 354 list on first use and appends without a duplicate check. It then stores the
/// list again through Replace.
/// </summary>
public void AddGolemLayerOpenListener(IGolemLayerOpenListener value) {
var listeners = hasGolemLayerOpenListener
? golemLayerOpenListener.value
: new List<IGolemLayerOpenListener>();
listeners.Add(value);
ReplaceGolemLayerOpenListener(listeners);
}

/// <summary>
/// Requires slot 354 to be present. The component is detached once its list empties, unless the
/// caller passes false.
/// </summary>
public void RemoveGolemLayerOpenListener(IGolemLayerOpenListener value, bool removeComponentWhenEmpty = true) {
var listeners = golemLayerOpenListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveGolemLayerOpenListener();
} else {
ReplaceGolemLayerOpenListener(listeners);
}
}

/// <summary>
/// Slot 355 is a separate list. A listener registered in slot 354 is not in this list and has to be
/// added here as well.
/// </summary>
public GolemLayerOpenRemovedListenerComponent golemLayerOpenRemovedListener { get { return (GolemLayerOpenRemovedListenerComponent)GetComponent(355); } }
public bool hasGolemLayerOpenRemovedListener { get { return HasComponent(355); } }

public void AddGolemLayerOpenRemovedListener(List<IGolemLayerOpenRemovedListener> newValue) {
var index = 355;
var component = CreateComponent<GolemLayerOpenRemovedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceGolemLayerOpenRemovedListener(List<IGolemLayerOpenRemovedListener> newValue) {
var index = 355;
var component = CreateComponent<GolemLayerOpenRemovedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveGolemLayerOpenRemovedListener() {
RemoveComponent(355);
}

/// <summary>
/// Same append-then-store flow as the other listener overloads, applied to the slot 355 list.
/// </summary>
public void AddGolemLayerOpenRemovedListener(IGolemLayerOpenRemovedListener value) {
var listeners = hasGolemLayerOpenRemovedListener
? golemLayerOpenRemovedListener.value
: new List<IGolemLayerOpenRemovedListener>();
listeners.Add(value);
ReplaceGolemLayerOpenRemovedListener(listeners);
}

public void RemoveGolemLayerOpenRemovedListener(IGolemLayerOpenRemovedListener value, bool removeComponentWhenEmpty = true) {
var listeners = golemLayerOpenRemovedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveGolemLayerOpenRemovedListener();
} else {
ReplaceGolemLayerOpenRemovedListener(listeners);
}
}

/// <summary>
/// Slot 153 holds two integers, realRows and realColumns, which are always set together by Add and
/// Replace.
/// </summary>
public GridComponent grid { get { return (GridComponent)GetComponent(153); } }
public bool hasGrid { get { return HasComponent(153); } }

/// <summary>
/// No range check is made, so zero or negative counts are stored as given. Both values must be
/// passed on every change.
/// </summary>
public void AddGrid(int newRealRows, int newRealColumns) {
var index = 153;
var component = CreateComponent<GridComponent>(index);
component.realRows = newRealRows;
component.realColumns = newRealColumns;
AddComponent(index, component);
}

public void ReplaceGrid(int newRealRows, int newRealColumns) {
var index = 153;
var component = CreateComponent<GridComponent>(index);
component.realRows = newRealRows;
component.realColumns = newRealColumns;
ReplaceComponent(index, component);
}

public void RemoveGrid() {
RemoveComponent(153);
}

/// <summary>
/// Slot 154 groups three values that are always written together. A Replace has to pass all three
/// even when only one changes.
/// </summary>
public GroupSpawnComponent groupSpawn { get { return (GroupSpawnComponent)GetComponent(154); } }
public bool hasGroupSpawn { get { return HasComponent(154); } }

/// <summary>
/// The data value and the multicolor list are stored as passed. For the List, that means the
/// caller's reference is shared rather than copied.
/// </summary>
public void AddGroupSpawn(GroupSpawnData newData, string newLayerConfigId, List<TileMulticolorConfigData> newMulticolorConfigData) {
var index = 154;
var component = CreateComponent<GroupSpawnComponent>(index);
component.data = newData;
component.layerConfigId = newLayerConfigId;
component.multicolorConfigData = newMulticolorConfigData;
AddComponent(index, component);
}

public void ReplaceGroupSpawn(GroupSpawnData newData, string newLayerConfigId, List<TileMulticolorConfigData> newMulticolorConfigData) {
var index = 154;
var component = CreateComponent<GroupSpawnComponent>(index);
component.data = newData;
component.layerConfigId = newLayerConfigId;
component.multicolorConfigData = newMulticolorConfigData;
ReplaceComponent(index, component);
}

public void RemoveGroupSpawn() {
RemoveComponent(154);
}

/// <summary>
/// Slot 155 holds a single float. Nothing here clamps it, so negative or very large values are
/// stored unchanged.
/// </summary>
public HealthComponent health { get { return (HealthComponent)GetComponent(155); } }
public bool hasHealth { get { return HasComponent(155); } }

public void AddHealth(float newValue) {
var index = 155;
var component = CreateComponent<HealthComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

/// <summary>
/// Changes health by swapping in a new component for slot 155 rather than editing the attached
/// one's value.
/// </summary>
public void ReplaceHealth(float newValue) {
var index = 155;
var component = CreateComponent<HealthComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveHealth() {
RemoveComponent(155);
}

/// <summary>
/// Listener slot 356 keeps the list of health listeners. It uses the same create, append and
/// store-again flow as the other listener slots.
/// </summary>
public HealthListenerComponent healthListener { get { return (HealthListenerComponent)GetComponent(356); } }
public bool hasHealthListener { get { return HasComponent(356); } }

public void AddHealthListener(List<IHealthListener> newValue) {
var index = 356;
var component = CreateComponent<HealthListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceHealthListener(List<IHealthListener> newValue) {
var index = 356;
var component = CreateComponent<HealthListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveHealthListener() {
RemoveComponent(356);
}

public void AddHealthListener(IHealthListener value) {
var listeners = hasHealthListener
? healthListener.value
: new List<IHealthListener>();
listeners.Add(value);
ReplaceHealthListener(listeners);
}

/// <summary>
/// Expects slot 356 to be filled. With the default flag, removing the last health listener detaches
/// the component.
/// </summary>
public void RemoveHealthListener(IHealthListener value, bool removeComponentWhenEmpty = true) {
var listeners = healthListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveHealthListener();
} else {
ReplaceHealthListener(listeners);
}
}

	/// <summary>
	/// Marker on slot 156. It uses the same pool-or-shared-instance attach as isGolemLayer and is a
	/// no-op when the state already matches.
	/// </summary>
	public bool isHidden
	{
		get { return HasComponent(156); }
		set
		{
			if (value != isHidden)
			{
				var index = 156;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: hiddenComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Slot 157 is independent of slot 156. Hiding the layer and hiding the entity are separate
	/// flags.
	/// </summary>
	public bool isHiddenLayer
	{
		get { return HasComponent(157); }
		set
		{
			if (value != isHiddenLayer)
			{
				var index = 157;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: hiddenLayerComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 158. Setting the same value twice changes nothing.
	/// </summary>
	public bool isHook
	{
		get { return HasComponent(158); }
		set
		{
			if (value != isHook)
			{
				var index = 158;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: hookComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Slot 159 marker, separate from isHook, so each must be set on its own.
	/// </summary>
	public bool isHookLayer
	{
		get { return HasComponent(159); }
		set
		{
			if (value != isHookLayer)
			{
				var index = 159;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: hookLayerComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 160. Setting it true takes a pooled instance if one exists, otherwise the
	/// hudInitializeComponent instance.
	/// </summary>
	public bool isHudInitialize
	{
		get { return HasComponent(160); }
		set
		{
			if (value != isHudInitialize)
			{
				var index = 160;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: hudInitializeComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

/// <summary>
/// Slot 161 holds a direction vector and a magnitude as two separate fields.
/// </summary>
public ImpulseComponent impulse { get { return (ImpulseComponent)GetComponent(161); } }
public bool hasImpulse { get { return HasComponent(161); } }

/// <summary>
/// Direction and magnitude are stored as given. The direction is not normalized here, so any
/// scaling by magnitude happens wherever the component is read.
/// </summary>
public void AddImpulse(UnityEngine.Vector3 newDirection, float newMagnitude) {
var index = 161;
var component = CreateComponent<ImpulseComponent>(index);
component.direction = newDirection;
component.magnitude = newMagnitude;
AddComponent(index, component);
}

public void ReplaceImpulse(UnityEngine.Vector3 newDirection, float newMagnitude) {
var index = 161;
var component = CreateComponent<ImpulseComponent>(index);
component.direction = newDirection;
component.magnitude = newMagnitude;
ReplaceComponent(index, component);
}

public void RemoveImpulse() {
RemoveComponent(161);
}

	/// <summary>
	/// Marker on slot 162. Toggling it to the value it already has does nothing.
	/// </summary>
	public bool isInitialize
	{
		get { return HasComponent(162); }
		set
		{
			if (value != isInitialize)
			{
				var index = 162;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: initializeComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

/// <summary>
/// Listener slot 357 for the initialize marker. It is kept apart from the removed-listener list in
/// slot 358.
/// </summary>
public InitializeListenerComponent initializeListener { get { return (InitializeListenerComponent)GetComponent(357); } }
public bool hasInitializeListener { get { return HasComponent(357); } }

public void AddInitializeListener(List<IInitializeListener> newValue) {
var index = 357;
var component = CreateComponent<InitializeListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceInitializeListener(List<IInitializeListener> newValue) {
var index = 357;
var component = CreateComponent<InitializeListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveInitializeListener() {
RemoveComponent(357);
}

/// <summary>
/// Appends to the slot 357 list, creating it if needed, then stores it again so the entity sees the
/// change.
/// </summary>
public void AddInitializeListener(IInitializeListener value) {
var listeners = hasInitializeListener
? initializeListener.value
: new List<IInitializeListener>();
listeners.Add(value);
ReplaceInitializeListener(listeners);
}

public void RemoveInitializeListener(IInitializeListener value, bool removeComponentWhenEmpty = true) {
var listeners = initializeListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveInitializeListener();
} else {
ReplaceInitializeListener(listeners);
}
}

/// <summary>
/// Slot 358 holds a separate list of removed-listeners for the initialize marker.
/// </summary>
public InitializeRemovedListenerComponent initializeRemovedListener { get { return (InitializeRemovedListenerComponent)GetComponent(358); } }
public bool hasInitializeRemovedListener { get { return HasComponent(358); } }

public void AddInitializeRemovedListener(List<IInitializeRemovedListener> newValue) {
var index = 358;
var component = CreateComponent<InitializeRemovedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceInitializeRemovedListener(List<IInitializeRemovedListener> newValue) {
var index = 358;
var component = CreateComponent<InitializeRemovedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveInitializeRemovedListener() {
RemoveComponent(358);
}

public void AddInitializeRemovedListener(IInitializeRemovedListener value) {
var listeners = hasInitializeRemovedListener
? initializeRemovedListener.value
: new List<IInitializeRemovedListener>();
listeners.Add(value);
ReplaceInitializeRemovedListener(listeners);
}

/// <summary>
/// Requires slot 358 to be attached. Emptying the list removes the component unless the caller
/// passes false.
/// </summary>
public void RemoveInitializeRemovedListener(IInitializeRemovedListener value, bool removeComponentWhenEmpty = true) {
var listeners = initializeRemovedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveInitializeRemovedListener();
} else {
ReplaceInitializeRemovedListener(listeners);
}
}

/// <summary>
/// Slot 163 holds one service reference, read through the instance field.
/// </summary>
public InputServiceComponent inputService { get { return (InputServiceComponent)GetComponent(163); } }
public bool hasInputService { get { return HasComponent(163); } }

/// <summary>
/// Stores the service reference itself. The entity and the caller then share the same service
/// object.
/// </summary>
public void AddInputService(IInputService newInstance) {
var index = 163;
var component = CreateComponent<InputServiceComponent>(index);
component.instance = newInstance;
AddComponent(index, component);
}

public void ReplaceInputService(IInputService newInstance) {
var index = 163;
var component = CreateComponent<InputServiceComponent>(index);
component.instance = newInstance;
ReplaceComponent(index, component);
}

public void RemoveInputService() {
RemoveComponent(163);
}

	/// <summary>
	/// Marker on slot 164. It uses the same guarded attach and detach as the other flags in this
	/// class.
	/// </summary>
	public bool isIslandMatchRule
	{
		get { return HasComponent(164); }
		set
		{
			if (value != isIslandMatchRule)
			{
				var index = 164;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: islandMatchRuleComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

/// <summary>
/// Slot 165 holds a list of cell entities plus the source tile id and position.
/// </summary>
public IsolatedIslandComponent isolatedIsland { get { return (IsolatedIslandComponent)GetComponent(165); } }
public bool hasIsolatedIsland { get { return HasComponent(165); } }

/// <summary>
/// The cells list is stored by reference, so later changes to it by the caller show up in the
/// component. The Vector3 position is a struct and is copied on assignment.
/// </summary>
public void AddIsolatedIsland(System.Collections.Generic.List<GameEntity> newCells, string newSourceTileId, UnityEngine.Vector3 newSourcePosition) {
var index = 165;
var component = CreateComponent<IsolatedIslandComponent>(index);
component.cells = newCells;
component.sourceTileId = newSourceTileId;
component.sourcePosition = newSourcePosition;
AddComponent(index, component);
}

public void ReplaceIsolatedIsland(System.Collections.Generic.List<GameEntity> newCells, string newSourceTileId, UnityEngine.Vector3 newSourcePosition) {
var index = 165;
var component = CreateComponent<IsolatedIslandComponent>(index);
component.cells = newCells;
component.sourceTileId = newSourceTileId;
component.sourcePosition = newSourcePosition;
ReplaceComponent(index, component);
}

public void RemoveIsolatedIsland() {
RemoveComponent(165);
}

	/// <summary>
	/// Marker on slot 166, independent of the island data held in slot 165.
	/// </summary>
	public bool isIsolatedMatched
	{
		get { return HasComponent(166); }
		set
		{
			if (value != isIsolatedMatched)
			{
				var index = 166;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: isolatedMatchedComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

	/// <summary>
	/// Marker on slot 167. It is paired with listener slots 359 and 360.
	/// </summary>
	public bool isLanded
	{
		get { return HasComponent(167); }
		set
		{
			if (value != isLanded)
			{
				var index = 167;
				if (value)
				{
					var componentPool = GetComponentPool(index);
					var component = componentPool.Count > 0
						? componentPool.Pop()
						: landedComponent;

					AddComponent(index, component);
				}
				else
				{
					RemoveComponent(index);
				}
			}
		}
	}

/// <summary>
/// Listener slot 359 uses the usual create-on-first-use list, with no duplicate check.
/// </summary>
public LandedListenerComponent landedListener { get { return (LandedListenerComponent)GetComponent(359); } }
public bool hasLandedListener { get { return HasComponent(359); } }

public void AddLandedListener(List<ILandedListener> newValue) {
var index = 359;
var component = CreateComponent<LandedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceLandedListener(List<ILandedListener> newValue) {
var index = 359;
var component = CreateComponent<LandedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveLandedListener() {
RemoveComponent(359);
}

public void AddLandedListener(ILandedListener value) {
var listeners = hasLandedListener
? landedListener.value
: new List<ILandedListener>();
listeners.Add(value);
ReplaceLandedListener(listeners);
}

/// <summary>
/// Expects slot 359 to be present. Removing the last entry detaches the component by default.
/// </summary>
public void RemoveLandedListener(ILandedListener value, bool removeComponentWhenEmpty = true) {
var listeners = landedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveLandedListener();
} else {
ReplaceLandedListener(listeners);
}
}

/// <summary>
/// Slot 360 is a separate list from slot 359. A listener has to be registered in each slot it
/// should appear in.
/// </summary>
public LandedRemovedListenerComponent landedRemovedListener { get { return (LandedRemovedListenerComponent)GetComponent(360); } }
public bool hasLandedRemovedListener { get { return HasComponent(360); } }

public void AddLandedRemovedListener(List<ILandedRemovedListener> newValue) {
var index = 360;
var component = CreateComponent<LandedRemovedListenerComponent>(index);
component.value = newValue;
AddComponent(index, component);
}

public void ReplaceLandedRemovedListener(List<ILandedRemovedListener> newValue) {
var index = 360;
var component = CreateComponent<LandedRemovedListenerComponent>(index);
component.value = newValue;
ReplaceComponent(index, component);
}

public void RemoveLandedRemovedListener() {
RemoveComponent(360);
}

public void AddLandedRemovedListener(ILandedRemovedListener value) {
var listeners = hasLandedRemovedListener
? landedRemovedListener.value
: new List<ILandedRemovedListener>();
listeners.Add(value);
ReplaceLandedRemovedListener(listeners);
}

/// <summary>
/// Requires slot 360 to be attached. The list is stored again even when the listener was not in it.
/// </summary>
public void RemoveLandedRemovedListener(ILandedRemovedListener value, bool removeComponentWhenEmpty = true) {
var listeners = landedRemovedListener.value;
listeners.Remove(value);
if (removeComponentWhenEmpty && listeners.Count == 0) {
RemoveLandedRemovedListener();
} else {
ReplaceLandedRemovedListener(listeners);
}
}

/// <summary>
/// Slot 168 holds a reference to another GameEntity rather than plain data.
/// </summary>
public LayerActivateComponent layerActivate { get { return (LayerActivateComponent)GetComponent(168); } }
public bool hasLayerActivate { get { return HasComponent(168); } }

/// <summary>
/// Stores the given entity reference unchanged. The referenced entity is neither checked nor
/// copied.
/// </summary>
public void AddLayerActivate(GameEntity newTileEntity) {
var index = 168;
var component = CreateComponent<LayerActivateComponent>(index);
component.tileEntity = newTileEntity;
AddComponent(index, component);
}

public void ReplaceLayerActivate(GameEntity newTileEntity) {
var index = 168;
var component = CreateComponent<LayerActivateComponent>(index);
component.tileEntity = newTileEntity;
ReplaceComponent(index, component);
}

public void RemoveLayerActivate() {
RemoveComponent(168);
}

/// <summary>
/// Slot 169 holds a single layer id string.
/// </summary>
public LayerComponent layer { get { return (LayerComponent)GetComponent(169); } }
public bool hasLayer { get { return HasComponent(169); } }

/// <summary>
/// The layer id is not validated, so empty or null ids are stored unchanged.
/// </summary>
public void AddLayer(string newLayerId) {
var index = 169;
var component = CreateComponent<LayerComponent>(index);
component.layerId = newLayerId;
AddComponent(index, component);
}

public void ReplaceLayer(string newLayerId) {
var index = 169;
var component = CreateComponent<LayerComponent>(index);
component.layerId = newLayerId;
ReplaceComponent(index, component);
}

/// <summary>
/// Detaches slot 169, after which hasLayer reads false until AddLayer or ReplaceLayer fills the
/// slot again.
/// </summary>
public void RemoveLayer() {
RemoveComponent(169);
}
}
