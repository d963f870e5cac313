public sealed partial class GameEntity : Entitas.Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    /// <summary>
    /// Removes one listener and then either drops the listener component or stores the list again.
    /// The list is read through partyTimeTileListener, so the component must already be present; in
    /// Entitas, reading a missing component throws. List.Remove takes out only the first equal
    /// entry. For example, [A, A] minus A leaves [A] with Count 1, so the else branch runs. A value
    /// that is not in the list leaves the list unchanged, but the replace still runs.
    /// </summary>
    public void RemovePartyTimeTileListener(IPartyTimeTileListener value, bool removeComponentWhenEmpty = true) {
        var list = partyTimeTileListener.value;
        list.Remove(value);
        // If removeComponentWhenEmpty is false, an emptied list is kept. The component then stays
        // attached, so hasPartyTimeTileListener remains true while no listeners are registered.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePartyTimeTileListener();
        } else {
            // The list instance that was just edited is passed back. Replace wraps it in a freshly
            // created component, so the change goes through ReplaceComponent rather than being a
            // silent in-place edit.
            ReplacePartyTimeTileListener(list);
        }
    }

    /// <summary>
    /// The getter casts whatever is stored at index 227. If hasPhysics is false, GetComponent finds
    /// an empty slot, which Entitas rejects with an exception, so check hasPhysics first when
    /// presence is uncertain.
    /// </summary>
    public TelleFen.PhysicsComponent physics { get { return (TelleFen.PhysicsComponent)GetComponent(227); } }
    public bool hasPhysics { get { return HasComponent(227); } }

    /// <summary>
    /// Wraps the given controller in a new physics component and attaches it. AddComponent fails if
    /// index 227 is already occupied, so use ReplacePhysics when the component may already exist.
    /// </summary>
    public void AddPhysics(TelleFen.IPhysicsController newInstance) {
        var index = 227;
        // CreateComponent may return a pooled instance that still holds an earlier owner's data.
        // That is why every field is assigned before the component is attached.
        var component = CreateComponent<TelleFen.PhysicsComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    /// <summary>
    /// Differs from AddPhysics only in the final call. ReplaceComponent also succeeds when index
    /// 227 is empty, adding the component in that case.
    /// </summary>
    public void ReplacePhysics(TelleFen.IPhysicsController newInstance) {
        var index = 227;
        var component = CreateComponent<TelleFen.PhysicsComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing a component that is not present is an error in Entitas, so guard with hasPhysics
    /// when unsure.
    /// </summary>
    public void RemovePhysics() {
        RemoveComponent(227);
    }

    public TelleFen.PhysicServiceComponent physicService { get { return (TelleFen.PhysicServiceComponent)GetComponent(228); } }
    public bool hasPhysicService { get { return HasComponent(228); } }

    /// <summary>
    /// Follows the same Add/Replace/Remove pattern as physics, but at index 228. The service object
    /// is stored by reference, not copied.
    /// </summary>
    public void AddPhysicService(TelleFen.IPhysicsService newInstance) {
        var index = 228;
        var component = CreateComponent<TelleFen.PhysicServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplacePhysicService(TelleFen.IPhysicsService newInstance) {
        var index = 228;
        var component = CreateComponent<TelleFen.PhysicServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemovePhysicService() {
        RemoveComponent(228);
    }

    public TelleFen.PositionComponent position { get { return (TelleFen.PositionComponent)GetComponent(229); } }
    public bool hasPosition { get { return HasComponent(229); } }

    /// <summary>
    /// Vector3 is a struct, so the position is copied into the component. Changing the caller's
    /// variable afterwards does not move the entity.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = 229;
        var component = CreateComponent<TelleFen.PositionComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Call this to move an entity instead of writing position.value directly. Writing the field in
    /// place bypasses ReplaceComponent, so no replace notification is raised.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = 229;
        var component = CreateComponent<TelleFen.PositionComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(229);
    }

    public PositionListenerComponent positionListener { get { return (PositionListenerComponent)GetComponent(370); } }
    public bool hasPositionListener { get { return HasComponent(370); } }

    /// <summary>
    /// Takes a whole list and stores that list object as it is. Later edits made through the
    /// caller's reference also change the component's list.
    /// </summary>
    public void AddPositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = 370;
        var component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = 370;
        var component = CreateComponent<PositionListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionListener() {
        RemoveComponent(370);
    }

    /// <summary>
    /// This overload is selected when a single listener is passed rather than a List. It reuses the
    /// existing list if the component is present, or starts an empty one otherwise. It always ends
    /// with a replace, so the first listener also creates the component. Duplicates are not
    /// filtered: adding B twice gives [B, B], and one RemovePositionListener(B) leaves [B].
    /// </summary>
    public void AddPositionListener(IPositionListener value) {
        var list = hasPositionListener ? positionListener.value : new System.Collections.Generic.List<IPositionListener>();
        list.Add(value);
        ReplacePositionListener(list);
    }

    /// <summary>
    /// Follows the same flow as RemovePartyTimeTileListener. It requires hasPositionListener,
    /// because positionListener is read with no presence check.
    /// </summary>
    public void RemovePositionListener(IPositionListener value, bool removeComponentWhenEmpty = true) {
        var list = positionListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePositionListener();
        } else {
            ReplacePositionListener(list);
        }
    }

    public TelleFen.PowerUpActivateComponent powerUpActivate { get { return (TelleFen.PowerUpActivateComponent)GetComponent(230); } }
    public bool hasPowerUpActivate { get { return HasComponent(230); } }

    /// <summary>
    /// The id string is stored without checks, so null or empty values pass straight through.
    /// </summary>
    public void AddPowerUpActivate(string newPowerUpId) {
        var index = 230;
        var component = CreateComponent<TelleFen.PowerUpActivateComponent>(index);
        component.powerUpId = newPowerUpId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing rewrites powerUpId even when the new id equals the old one, so a replace still
    /// happens for an unchanged value.
    /// </summary>
    public void ReplacePowerUpActivate(string newPowerUpId) {
        var index = 230;
        var component = CreateComponent<TelleFen.PowerUpActivateComponent>(index);
        component.powerUpId = newPowerUpId;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpActivate() {
        RemoveComponent(230);
    }

    public PowerUpActivateListenerComponent powerUpActivateListener { get { return (PowerUpActivateListenerComponent)GetComponent(371); } }
    public bool hasPowerUpActivateListener { get { return HasComponent(371); } }

    public void AddPowerUpActivateListener(System.Collections.Generic.List<IPowerUpActivateListener> newValue) {
        var index = 371;
        var component = CreateComponent<PowerUpActivateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePowerUpActivateListener(System.Collections.Generic.List<IPowerUpActivateListener> newValue) {
        var index = 371;
        var component = CreateComponent<PowerUpActivateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpActivateListener() {
        RemoveComponent(371);
    }

    /// <summary>
    /// Like the single-listener position overload, it starts an empty list when index 371 is
    /// absent, appends, and replaces.
    /// </summary>
    public void AddPowerUpActivateListener(IPowerUpActivateListener value) {
        var list = hasPowerUpActivateListener ? powerUpActivateListener.value : new System.Collections.Generic.List<IPowerUpActivateListener>();
        list.Add(value);
        ReplacePowerUpActivateListener(list);
    }

    /// <summary>
    /// removeComponentWhenEmpty defaults to true. Removing the last listener therefore drops index
    /// 371 entirely, and hasPowerUpActivateListener becomes false.
    /// </summary>
    public void RemovePowerUpActivateListener(IPowerUpActivateListener value, bool removeComponentWhenEmpty = true) {
        var list = powerUpActivateListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePowerUpActivateListener();
        } else {
            ReplacePowerUpActivateListener(list);
        }
    }

    /// <summary>
    /// A flag component with no fields: whether index 231 is occupied is the whole state, so the
    /// getter is simply HasComponent.
    /// </summary>
    public bool isPowerUpAimHelper {
        get { return HasComponent(231); }
        set {
            // This guard makes the setter idempotent. Setting true on an already flagged entity,
            // or false on an unflagged one, does nothing, which avoids the duplicate-add and
            // missing-remove errors.
            if (value != isPowerUpAimHelper) {
                var index = 231;
                if (value) {
                    // Prefers an instance popped from this index's component pool. It falls back
                    // to the powerUpAimHelperComponent field only when the pool is empty, and
                    // never constructs a new component here.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : powerUpAimHelperComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component, which Entitas returns to the
                    // index's pool, so a later set to true can pop it back.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Uses the same flag pattern at index 232. It is independent of isPowerUpAimHelper, so one
    /// entity can carry both flags, either one, or neither.
    /// </summary>
    public bool isPowerUpAimHelperCreator {
        get { return HasComponent(232); }
        set {
            if (value != isPowerUpAimHelperCreator) {
                var index = 232;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : powerUpAimHelperCreatorComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.PowerUpCapacityComponent powerUpCapacity { get { return (TelleFen.PowerUpCapacityComponent)GetComponent(233); } }
    public bool hasPowerUpCapacity { get { return HasComponent(233); } }

    /// <summary>
    /// The capacity is a float stored without range checks, so zero, negative or NaN values are
    /// kept as given.
    /// </summary>
    public void AddPowerUpCapacity(float newValue) {
        var index = 233;
        var component = CreateComponent<TelleFen.PowerUpCapacityComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePowerUpCapacity(float newValue) {
        var index = 233;
        var component = CreateComponent<TelleFen.PowerUpCapacityComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpCapacity() {
        RemoveComponent(233);
    }

    public TelleFen.PowerUpComponent powerUp { get { return (TelleFen.PowerUpComponent)GetComponent(234); } }
    public bool hasPowerUp { get { return HasComponent(234); } }

    /// <summary>
    /// Both fields are assigned on every Add and Replace, so type and tileId always change
    /// together. To change only the tile, pass the current type back in, for example
    /// ReplacePowerUp(powerUp.type, newTileId).
    /// </summary>
    public void AddPowerUp(TelleFen.PowerUpType newType, string newTileId) {
        var index = 234;
        var component = CreateComponent<TelleFen.PowerUpComponent>(index);
        component.type = newType;
        component.tileId = newTileId;
        AddComponent(index, component);
    }

    public void ReplacePowerUp(TelleFen.PowerUpType newType, string newTileId) {
        var index = 234;
        var component = CreateComponent<TelleFen.PowerUpComponent>(index);
        component.type = newType;
        component.tileId = newTileId;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUp() {
        RemoveComponent(234);
    }

    public TelleFen.PowerUpDisableComponent powerUpDisable { get { return (TelleFen.PowerUpDisableComponent)GetComponent(235); } }
    public bool hasPowerUpDisable { get { return HasComponent(235); } }

    /// <summary>
    /// Stores a reference to another GameEntity, not a copy. Reading powerUpDisable.powerUp returns
    /// that same entity object.
    /// </summary>
    public void AddPowerUpDisable(GameEntity newPowerUp) {
        var index = 235;
        var component = CreateComponent<TelleFen.PowerUpDisableComponent>(index);
        component.powerUp = newPowerUp;
        AddComponent(index, component);
    }

    public void ReplacePowerUpDisable(GameEntity newPowerUp) {
        var index = 235;
        var component = CreateComponent<TelleFen.PowerUpDisableComponent>(index);
        component.powerUp = newPowerUp;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpDisable() {
        RemoveComponent(235);
    }

    public PowerUpDisableListenerComponent powerUpDisableListener { get { return (PowerUpDisableListenerComponent)GetComponent(372); } }
    public bool hasPowerUpDisableListener { get { return HasComponent(372); } }

    public void AddPowerUpDisableListener(System.Collections.Generic.List<IPowerUpDisableListener> newValue) {
        var index = 372;
        var component = CreateComponent<PowerUpDisableListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePowerUpDisableListener(System.Collections.Generic.List<IPowerUpDisableListener> newValue) {
        var index = 372;
        var component = CreateComponent<PowerUpDisableListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpDisableListener() {
        RemoveComponent(372);
    }

    /// <summary>
    /// Same add-or-create flow at index 372. The listener list is created only on the first call.
    /// </summary>
    public void AddPowerUpDisableListener(IPowerUpDisableListener value) {
        var list = hasPowerUpDisableListener ? powerUpDisableListener.value : new System.Collections.Generic.List<IPowerUpDisableListener>();
        list.Add(value);
        ReplacePowerUpDisableListener(list);
    }

    /// <summary>
    /// Reads powerUpDisableListener with no presence check, so hasPowerUpDisableListener must be
    /// true before calling.
    /// </summary>
    public void RemovePowerUpDisableListener(IPowerUpDisableListener value, bool removeComponentWhenEmpty = true) {
        var list = powerUpDisableListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePowerUpDisableListener();
        } else {
            ReplacePowerUpDisableListener(list);
        }
    }

    public TelleFen.PowerUpServiceComponent powerUpService { get { return (TelleFen.PowerUpServiceComponent)GetComponent(236); } }
    public bool hasPowerUpService { get { return HasComponent(236); } }

    /// <summary>
    /// Uses the same service-holder pattern as the physics and physic services, at index 236.
    /// </summary>
    public void AddPowerUpService(TelleFen.IPowerUpService newInstance) {
        var index = 236;
        var component = CreateComponent<TelleFen.PowerUpServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplacePowerUpService(TelleFen.IPowerUpService newInstance) {
        var index = 236;
        var component = CreateComponent<TelleFen.PowerUpServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemovePowerUpService() {
        RemoveComponent(236);
    }

    /// <summary>
    /// Flag at index 237 with the same guard and pool-or-shared-instance logic as the other flags.
    /// </summary>
    public bool isPowerUpTile {
        get { return HasComponent(237); }
        set {
            if (value != isPowerUpTile) {
                var index = 237;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // When the pool is empty, the fallback is the powerUpTileComponent field.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : powerUpTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.RangeComponent range { get { return (TelleFen.RangeComponent)GetComponent(238); } }
    public bool hasRange { get { return HasComponent(238); } }

    /// <summary>
    /// Stores a single float. This RangeComponent at index 238 is unrelated to the int range field
    /// inside ReboundComponent.
    /// </summary>
    public void AddRange(float newValue) {
        var index = 238;
        var component = CreateComponent<TelleFen.RangeComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRange(float newValue) {
        var index = 238;
        var component = CreateComponent<TelleFen.RangeComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRange() {
        RemoveComponent(238);
    }

    public TelleFen.RawCollisionComponent rawCollision { get { return (TelleFen.RawCollisionComponent)GetComponent(239); } }
    public bool hasRawCollision { get { return HasComponent(239); } }

    /// <summary>
    /// Records one collision as six values, all of which are required. The GameObjects are held by
    /// reference, while point and normal are Vector3 structs and are copied in.
    /// </summary>
    public void AddRawCollision(UnityEngine.GameObject newSource, UnityEngine.GameObject newOther, UnityEngine.Vector3 newPoint, UnityEngine.Vector3 newNormal, long newTimestamp, bool newIsStrongCollision) {
        var index = 239;
        var component = CreateComponent<TelleFen.RawCollisionComponent>(index);
        component.source = newSource;
        component.other = newOther;
        component.point = newPoint;
        component.normal = newNormal;
        component.timestamp = newTimestamp;
        component.isStrongCollision = newIsStrongCollision;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing overwrites all six fields, so collisions on one entity do not accumulate. After
    /// two replaces in a row, rawCollision shows only the second timestamp, contact point and
    /// strength flag.
    /// </summary>
    public void ReplaceRawCollision(UnityEngine.GameObject newSource, UnityEngine.GameObject newOther, UnityEngine.Vector3 newPoint, UnityEngine.Vector3 newNormal, long newTimestamp, bool newIsStrongCollision) {
        var index = 239;
        var component = CreateComponent<TelleFen.RawCollisionComponent>(index);
        component.source = newSource;
        component.other = newOther;
        component.point = newPoint;
        component.normal = newNormal;
        component.timestamp = newTimestamp;
        component.isStrongCollision = newIsStrongCollision;
        ReplaceComponent(index, component);
    }

    public void RemoveRawCollision() {
        RemoveComponent(239);
    }

    public TelleFen.ReboundComponent rebound { get { return (TelleFen.ReboundComponent)GetComponent(240); } }
    public bool hasRebound { get { return HasComponent(240); } }

    /// <summary>
    /// The range field here is an int, unlike the float RangeComponent. The two are separate
    /// components, and setting one leaves the other unchanged. newSource is a bool, not an entity.
    /// </summary>
    public void AddRebound(float newAmplitude, UnityEngine.Vector3 newDirection, int newRange, float newTime, bool newSource) {
        var index = 240;
        var component = CreateComponent<TelleFen.ReboundComponent>(index);
        component.amplitude = newAmplitude;
        component.direction = newDirection;
        component.range = newRange;
        component.time = newTime;
        component.source = newSource;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every field is rewritten, so keeping an old amplitude or direction means passing the current
    /// rebound values back in.
    /// </summary>
    public void ReplaceRebound(float newAmplitude, UnityEngine.Vector3 newDirection, int newRange, float newTime, bool newSource) {
        var index = 240;
        var component = CreateComponent<TelleFen.ReboundComponent>(index);
        component.amplitude = newAmplitude;
        component.direction = newDirection;
        component.range = newRange;
        component.time = newTime;
        component.source = newSource;
        ReplaceComponent(index, component);
    }

    public void RemoveRebound() {
        RemoveComponent(240);
    }

    public ReboundListenerComponent reboundListener { get { return (ReboundListenerComponent)GetComponent(373); } }
    public bool hasReboundListener { get { return HasComponent(373); } }

    /// <summary>
    /// Stores the given list at index 373 as it is. The list is not copied.
    /// </summary>
    public void AddReboundListener(System.Collections.Generic.List<IReboundListener> newValue) {
        var index = 373;
        var component = CreateComponent<ReboundListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceReboundListener(System.Collections.Generic.List<IReboundListener> newValue) {
        var index = 373;
        var component = CreateComponent<ReboundListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReboundListener() {
        RemoveComponent(373);
    }

    /// <summary>
    /// Appends to the existing list, or to a new list when index 373 is empty, then replaces, so
    /// the first call also creates the component.
    /// </summary>
    public void AddReboundListener(IReboundListener value) {
        var list = hasReboundListener ? reboundListener.value : new System.Collections.Generic.List<IReboundListener>();
        list.Add(value);
        ReplaceReboundListener(list);
    }

    /// <summary>
    /// Requires hasReboundListener. A listener registered twice needs two calls to be fully
    /// removed.
    /// </summary>
    public void RemoveReboundListener(IReboundListener value, bool removeComponentWhenEmpty = true) {
        var list = reboundListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveReboundListener();
        } else {
            ReplaceReboundListener(list);
        }
    }

    /// <summary>
    /// This is a separate listener component at index 374, distinct from reboundListener at 373.
    /// Registering on one does not register on the other.
    /// </summary>
    public ReboundRemovedListenerComponent reboundRemovedListener { get { return (ReboundRemovedListenerComponent)GetComponent(374); } }
    public bool hasReboundRemovedListener { get { return HasComponent(374); } }

    public void AddReboundRemovedListener(System.Collections.Generic.List<IReboundRemovedListener> newValue) {
        var index = 374;
        var component = CreateComponent<ReboundRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceReboundRemovedListener(System.Collections.Generic.List<IReboundRemovedListener> newValue) {
        var index = 374;
        var component = CreateComponent<ReboundRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReboundRemovedListener() {
        RemoveComponent(374);
    }

    /// <summary>
    /// Follows the same add-or-create flow as the other listener helpers, for index 374.
    /// </summary>
    public void AddReboundRemovedListener(IReboundRemovedListener value) {
        var list = hasReboundRemovedListener ? reboundRemovedListener.value : new System.Collections.Generic.List<IReboundRemovedListener>();
        list.Add(value);
        ReplaceReboundRemovedListener(list);
    }

    /// <summary>
    /// With the default argument, removing the final entry drops index 374. Passing false keeps an
    /// empty list attached.
    /// </summary>
    public void RemoveReboundRemovedListener(IReboundRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = reboundRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveReboundRemovedListener();
        } else {
            ReplaceReboundRemovedListener(list);
        }
    }

    /// <summary>
    /// Flag at index 241. When the pool is empty, the fallback instance is the
    /// rechargablePowerUpComponent field.
    /// </summary>
    public bool isRechargablePowerUp {
        get { return HasComponent(241); }
        set {
            if (value != isRechargablePowerUp) {
                var index = 241;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rechargablePowerUpComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.RechargableRuleComponent rechargableRule { get { return (TelleFen.RechargableRuleComponent)GetComponent(242); } }
    public bool hasRechargableRule { get { return HasComponent(242); } }

    /// <summary>
    /// The tiles list is stored by reference, and chargeAmount is a float. An empty or null list is
    /// accepted without checks.
    /// </summary>
    public void AddRechargableRule(System.Collections.Generic.List<string> newTiles, float newChargeAmount) {
        var index = 242;
        var component = CreateComponent<TelleFen.RechargableRuleComponent>(index);
        component.tiles = newTiles;
        component.chargeAmount = newChargeAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields are overwritten together. Keeping the current tile list means passing
    /// rechargableRule.tiles back in.
    /// </summary>
    public void ReplaceRechargableRule(System.Collections.Generic.List<string> newTiles, float newChargeAmount) {
        var index = 242;
        var component = CreateComponent<TelleFen.RechargableRuleComponent>(index);
        component.tiles = newTiles;
        component.chargeAmount = newChargeAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveRechargableRule() {
        RemoveComponent(242);
    }

    /// <summary>
    /// Flag at index 243 using the same idempotent setter.
    /// </summary>
    public bool isRescueTile {
        get { return HasComponent(243); }
        set {
            if (value != isRescueTile) {
                var index = 243;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rescueTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Flag at index 244, separate from isRescueTile. Setting one does not set the other.
    /// </summary>
    public bool isRescueTileInitialize {
        get { return HasComponent(244); }
        set {
            if (value != isRescueTileInitialize) {
                var index = 244;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rescueTileInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RescueTileInitializeListenerComponent rescueTileInitializeListener { get { return (RescueTileInitializeListenerComponent)GetComponent(375); } }
    public bool hasRescueTileInitializeListener { get { return HasComponent(375); } }

    /// <summary>
    /// Stores the given list at index 375 as it is.
    /// </summary>
    public void AddRescueTileInitializeListener(System.Collections.Generic.List<IRescueTileInitializeListener> newValue) {
        var index = 375;
        var component = CreateComponent<RescueTileInitializeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRescueTileInitializeListener(System.Collections.Generic.List<IRescueTileInitializeListener> newValue) {
        var index = 375;
        var component = CreateComponent<RescueTileInitializeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRescueTileInitializeListener() {
        RemoveComponent(375);
    }

    /// <summary>
    /// Creates the list on first use and appends. Duplicates are allowed.
    /// </summary>
    public void AddRescueTileInitializeListener(IRescueTileInitializeListener value) {
        var list = hasRescueTileInitializeListener ? rescueTileInitializeListener.value : new System.Collections.Generic.List<IRescueTileInitializeListener>();
        list.Add(value);
        ReplaceRescueTileInitializeListener(list);
    }

    /// <summary>
    /// Requires hasRescueTileInitializeListener. A value that is not in the list still triggers a
    /// replace, because the list is non-empty or the flag is false.
    /// </summary>
    public void RemoveRescueTileInitializeListener(IRescueTileInitializeListener value, bool removeComponentWhenEmpty = true) {
        var list = rescueTileInitializeListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveRescueTileInitializeListener();
        } else {
            ReplaceRescueTileInitializeListener(list);
        }
    }

    /// <summary>
    /// Flag at index 245 with the same guard and pool logic.
    /// </summary>
    public bool isRightBound {
        get { return HasComponent(245); }
        set {
            if (value != isRightBound) {
                var index = 245;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rightBoundComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public TelleFen.ScaleComponent scale { get { return (TelleFen.ScaleComponent)GetComponent(246); } }
    public bool hasScale { get { return HasComponent(246); } }

    /// <summary>
    /// Scale is a Vector3 copied into the component. Components such as (1, 1, 1) or zeros are
    /// stored without checks.
    /// </summary>
    public void AddScale(UnityEngine.Vector3 newValue) {
        var index = 246;
        var component = CreateComponent<TelleFen.ScaleComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceScale(UnityEngine.Vector3 newValue) {
        var index = 246;
        var component = CreateComponent<TelleFen.ScaleComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScale() {
        RemoveComponent(246);
    }

    public TelleFen.ScoreComponent score { get { return (TelleFen.ScoreComponent)GetComponent(247); } }
    public bool hasScore { get { return HasComponent(247); } }

    /// <summary>
    /// Pairs the entity credited with the score and a float amount. The source is held by reference
    /// and may be null as far as this code checks.
    /// </summary>
    public void AddScore(GameEntity newSource, float newAmount) {
        var index = 247;
        var component = CreateComponent<TelleFen.ScoreComponent>(index);
        component.source = newSource;
        component.amount = newAmount;
        AddComponent(index, component);
    }

    public void ReplaceScore(GameEntity newSource, float newAmount) {
        var index = 247;
        var component = CreateComponent<TelleFen.ScoreComponent>(index);
        component.source = newSource;
        component.amount = newAmount;
        ReplaceComponent(index, component);
    }

    public void RemoveScore() {
        RemoveComponent(247);
    }

    public TelleFen.ScoreServiceComponent scoreService { get { return (TelleFen.ScoreServiceComponent)GetComponent(248); } }
    public bool hasScoreService { get { return HasComponent(248); } }

    /// <summary>
    /// Uses the same service-holder pattern at index 248.
    /// </summary>
    public void AddScoreService(TelleFen.IScoreService newInstance) {
        var index = 248;
        var component = CreateComponent<TelleFen.ScoreServiceComponent>(index);
        component.instance = newInstance;
        AddComponent(index, component);
    }

    public void ReplaceScoreService(TelleFen.IScoreService newInstance) {
        var index = 248;
        var component = CreateComponent<TelleFen.ScoreServiceComponent>(index);
        component.instance = newInstance;
        ReplaceComponent(index, component);
    }

    public void RemoveScoreService() {
        RemoveComponent(248);
    }

    public TelleFen.SegmentComponent segment { get { return (TelleFen.SegmentComponent)GetComponent(249); } }
    public bool hasSegment { get { return HasComponent(249); } }

    /// <summary>
    /// Holds two Vector2 endpoints, a TileColor and a target entity reference. The endpoints are
    /// 2D, while PositionComponent uses Vector3.
    /// </summary>
    public void AddSegment(UnityEngine.Vector2 newInitialPosition, UnityEngine.Vector2 newFinalPosition, TelleFen.TileColor newColor, GameEntity newTarget) {
        var index = 249;
        var component = CreateComponent<TelleFen.SegmentComponent>(index);
        component.initialPosition = newInitialPosition;
        component.finalPosition = newFinalPosition;
        component.color = newColor;
        component.target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// All four fields are rewritten on each replace, so moving one endpoint means passing the
    /// other endpoint, the colour and the target back in.
    /// </summary>
    public void ReplaceSegment(UnityEngine.Vector2 newInitialPosition, UnityEngine.Vector2 newFinalPosition, TelleFen.TileColor newColor, GameEntity newTarget) {
        var index = 249;
        var component = CreateComponent<TelleFen.SegmentComponent>(index);
        component.initialPosition = newInitialPosition;
        component.finalPosition = newFinalPosition;
        component.color = newColor;
        component.target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveSegment() {
        RemoveComponent(249);
    }

    /// <summary>
    /// Flag at index 250. Setting it to true twice has no effect because of the equality guard.
    /// </summary>
    public bool isSelected {
        get { return HasComponent(250); }
        set {
            if (value != isSelected) {
                var index = 250;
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

    /// <summary>
    /// Casts the component at index 251. Check hasSelectedEntity first, since reading an absent
    /// component throws.
    /// </summary>
    public TelleFen.SelectedEntityComponent selectedEntity { get { return (TelleFen.SelectedEntityComponent)GetComponent(251); } }
    public bool hasSelectedEntity { get { return HasComponent(251); } }
}
