/// <summary>
/// Gives typed access to each input component stored on an entity. Value components get a getter, a
/// has-check and Add, Replace and Remove methods that take a component for its index, fill its
/// fields and hand it to Entitas; flag components get a bool property instead. The
/// destroyed-listener component holds a list that the single-listener overloads grow and shrink in
/// place. Every member reads its slot number from InputComponentsLookup, so those constants decide
/// which component each member touches.
/// </summary>
public sealed class InputEntity : Entitas.Entity, IConsumedEntity, IDelayEntity, IDestroyedEntity {
    public TelleFen.AimInputComponent aimInput {
        // Entitas throws from GetComponent when the slot is empty, so callers check hasAimInput
        // first.
        get { return (TelleFen.AimInputComponent)GetComponent(InputComponentsLookup.AimInput); }
    }

    public bool hasAimInput {
        get { return HasComponent(InputComponentsLookup.AimInput); }
    }

    public void AddAimInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.AimInput;
        // CreateComponent reuses a component from the pool for this index when one is free,
        // otherwise makes a new one, so every field has to be set here rather than relied on.
        var component = (TelleFen.AimInputComponent)CreateComponent(index, typeof(TelleFen.AimInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        // AddComponent requires the slot to be empty; to overwrite an existing aim input, use
        // ReplaceAimInput.
        AddComponent(index, component);
    }

    public void ReplaceAimInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.AimInput;
        var component = (TelleFen.AimInputComponent)CreateComponent(index, typeof(TelleFen.AimInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        // ReplaceComponent also works when no aim input is present, acting as an add; the previous
        // instance, if any, goes back to the pool.
        ReplaceComponent(index, component);
    }

    public void RemoveAimInput() {
        RemoveComponent(InputComponentsLookup.AimInput);
    }

    /// <summary>
    /// One instance shared by all input entities, used whenever the pool for Consumed is empty.
    /// </summary>
    static readonly TelleFen.ConsumedComponent consumedComponent = new TelleFen.ConsumedComponent();

    public bool isConsumed {
        get { return HasComponent(InputComponentsLookup.Consumed); }
        set {
            // Setting the current value again does nothing, which keeps add and remove from being
            // called on a slot that is already filled or already empty.
            if (value != isConsumed) {
                var index = InputComponentsLookup.Consumed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Prefers a pooled instance over the shared one; either way only the presence
                    // of the slot matters, since the getter is just HasComponent.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : consumedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Delay uses index 2 here, while the game-state context stores the same DelayComponent type at
    /// 7.
    /// </summary>
    public TelleFen.DelayComponent delay {
        get { return (TelleFen.DelayComponent)GetComponent(InputComponentsLookup.Delay); }
    }

    public bool hasDelay {
        get { return HasComponent(InputComponentsLookup.Delay); }
    }

    public void AddDelay(float newValue) {
        var index = InputComponentsLookup.Delay;
        var component = (TelleFen.DelayComponent)CreateComponent(index, typeof(TelleFen.DelayComponent));
        // Example: AddDelay(0.5f) fills a fresh or pooled component with value 0.5 and puts it in
        // slot 2.
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDelay(float newValue) {
        var index = InputComponentsLookup.Delay;
        var component = (TelleFen.DelayComponent)CreateComponent(index, typeof(TelleFen.DelayComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelay() {
        RemoveComponent(InputComponentsLookup.Delay);
    }

    /// <summary>
    /// Shared marker for Destroyed, handled exactly like consumedComponent above.
    /// </summary>
    static readonly TelleFen.DestroyedComponent destroyedComponent = new TelleFen.DestroyedComponent();

    public bool isDestroyed {
        get { return HasComponent(InputComponentsLookup.Destroyed); }
        set {
            // Same no-op guard as isConsumed: setting true on an entity that already has Destroyed
            // adds nothing.
            if (value != isDestroyed) {
                var index = InputComponentsLookup.Destroyed;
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

    public TelleFen.InputComponent input { get { return (TelleFen.InputComponent)GetComponent(InputComponentsLookup.Input); } }

    public bool hasInput { get { return HasComponent(InputComponentsLookup.Input); } }

    /// <summary>
    /// All five fields are copied in; position is a Vector3 while screenPosition keeps the Vector2
    /// form.
    /// </summary>
    public void AddInput(UnityEngine.Vector3 newPosition, UnityEngine.Vector2 newScreenPosition, int newIndex, int newState, long newTimeStamp) {
        var index = InputComponentsLookup.Input;
        var component = (TelleFen.InputComponent)CreateComponent(index, typeof(TelleFen.InputComponent));
        component.position = newPosition;
        component.screenPosition = newScreenPosition;
        component.index = newIndex;
        component.state = newState;
        component.timeStamp = newTimeStamp;
        AddComponent(index, component);
    }

    public void ReplaceInput(UnityEngine.Vector3 newPosition, UnityEngine.Vector2 newScreenPosition, int newIndex, int newState, long newTimeStamp) {
        var index = InputComponentsLookup.Input;
        var component = (TelleFen.InputComponent)CreateComponent(index, typeof(TelleFen.InputComponent));
        component.position = newPosition;
        component.screenPosition = newScreenPosition;
        component.index = newIndex;
        component.state = newState;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    public void RemoveInput() {
        RemoveComponent(InputComponentsLookup.Input);
    }

    /// <summary>
    /// Index 9, the last slot; the component's value is the list of IInputDestroyedListener
    /// objects.
    /// </summary>
    public InputDestroyedListenerComponent inputDestroyedListener { get { return (InputDestroyedListenerComponent)GetComponent(InputComponentsLookup.InputDestroyedListener); } }

    public bool hasInputDestroyedListener { get { return HasComponent(InputComponentsLookup.InputDestroyedListener); } }

    /// <summary>
    /// Stores the given list reference itself, so the per-listener overloads below add to and
    /// remove from this same list.
    /// </summary>
    public void AddInputDestroyedListener(System.Collections.Generic.List<IInputDestroyedListener> newValue) {
        var index = InputComponentsLookup.InputDestroyedListener;
        var component = (InputDestroyedListenerComponent)CreateComponent(index, typeof(InputDestroyedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceInputDestroyedListener(System.Collections.Generic.List<IInputDestroyedListener> newValue) {
        var index = InputComponentsLookup.InputDestroyedListener;
        var component = (InputDestroyedListenerComponent)CreateComponent(index, typeof(InputDestroyedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInputDestroyedListener() {
        RemoveComponent(InputComponentsLookup.InputDestroyedListener);
    }

    /// <summary>
    /// Reuses the current list when the component exists, otherwise starts a new one; there is no
    /// duplicate check, so adding one listener twice keeps two entries. Replace runs in both cases,
    /// which also performs the first add when no component exists yet.
    /// </summary>
    public void AddInputDestroyedListener(IInputDestroyedListener value) {
        var listeners = hasInputDestroyedListener
            ? inputDestroyedListener.value
            : new System.Collections.Generic.List<IInputDestroyedListener>();
        listeners.Add(value);
        ReplaceInputDestroyedListener(listeners);
    }

    public void RemoveInputDestroyedListener(IInputDestroyedListener value, bool removeComponentWhenEmpty = true) {
        // Reads the component directly, so the listener component must already be present.
        var listeners = inputDestroyedListener.value;
        // List.Remove drops only the first matching entry and does nothing if the listener is
        // absent; example: a listener added twice needs two removals before the count reaches 0.
        listeners.Remove(value);
        // With the default true, an emptied list removes the component; passing false keeps an
        // empty list attached.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveInputDestroyedListener();
        } else {
            ReplaceInputDestroyedListener(listeners);
        }
    }

    public TelleFen.InputTypeComponent inputType { get { return (TelleFen.InputTypeComponent)GetComponent(InputComponentsLookup.InputType); } }

    public bool hasInputType { get { return HasComponent(InputComponentsLookup.InputType); } }

    public void AddInputType(TelleFen.InputType newType) {
        var index = InputComponentsLookup.InputType;
        var component = (TelleFen.InputTypeComponent)CreateComponent(index, typeof(TelleFen.InputTypeComponent));
        component.type = newType;
        AddComponent(index, component);
    }

    public void ReplaceInputType(TelleFen.InputType newType) {
        var index = InputComponentsLookup.InputType;
        var component = (TelleFen.InputTypeComponent)CreateComponent(index, typeof(TelleFen.InputTypeComponent));
        component.type = newType;
        ReplaceComponent(index, component);
    }

    public void RemoveInputType() {
        RemoveComponent(InputComponentsLookup.InputType);
    }

    public TelleFen.RawInputComponent rawInput { get { return (TelleFen.RawInputComponent)GetComponent(InputComponentsLookup.RawInput); } }

    public bool hasRawInput { get { return HasComponent(InputComponentsLookup.RawInput); } }

    /// <summary>
    /// Raw input keeps a 2D position, unlike the 3D positions of Input, AimInput, ShootInput and
    /// TapInput.
    /// </summary>
    public void AddRawInput(UnityEngine.Vector2 newPosition, int newIndex, int newState, long newTimeStamp) {
        var index = InputComponentsLookup.RawInput;
        var component = (TelleFen.RawInputComponent)CreateComponent(index, typeof(TelleFen.RawInputComponent));
        component.position = newPosition;
        component.index = newIndex;
        component.state = newState;
        component.timeStamp = newTimeStamp;
        AddComponent(index, component);
    }

    public void ReplaceRawInput(UnityEngine.Vector2 newPosition, int newIndex, int newState, long newTimeStamp) {
        var index = InputComponentsLookup.RawInput;
        var component = (TelleFen.RawInputComponent)CreateComponent(index, typeof(TelleFen.RawInputComponent));
        component.position = newPosition;
        component.index = newIndex;
        component.state = newState;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    public void RemoveRawInput() {
        RemoveComponent(InputComponentsLookup.RawInput);
    }

    public TelleFen.ShootInputComponent shootInput {
        get { return (TelleFen.ShootInputComponent)GetComponent(InputComponentsLookup.ShootInput); }
    }

    public bool hasShootInput {
        get { return HasComponent(InputComponentsLookup.ShootInput); }
    }

    /// <summary>
    /// Shoot and tap inputs carry the same position and timestamp pair as aim input, each in its
    /// own slot, so one entity can hold several of them at once.
    /// </summary>
    public void AddShootInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.ShootInput;
        var component = (TelleFen.ShootInputComponent)CreateComponent(index, typeof(TelleFen.ShootInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        AddComponent(index, component);
    }

    public void ReplaceShootInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.ShootInput;
        var component = (TelleFen.ShootInputComponent)CreateComponent(index, typeof(TelleFen.ShootInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    public void RemoveShootInput() {
        RemoveComponent(InputComponentsLookup.ShootInput);
    }

    public TelleFen.TapInputComponent tapInput {
        get { return (TelleFen.TapInputComponent)GetComponent(InputComponentsLookup.TapInput); }
    }

    public bool hasTapInput {
        get { return HasComponent(InputComponentsLookup.TapInput); }
    }

    public void AddTapInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.TapInput;
        var component = (TelleFen.TapInputComponent)CreateComponent(index, typeof(TelleFen.TapInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        AddComponent(index, component);
    }

    /// <summary>
    /// Like the other Replace methods, this overwrites a present tap input or adds one if missing.
    /// </summary>
    public void ReplaceTapInput(UnityEngine.Vector3 newPosition, long newTimeStamp) {
        var index = InputComponentsLookup.TapInput;
        var component = (TelleFen.TapInputComponent)CreateComponent(index, typeof(TelleFen.TapInputComponent));
        component.position = newPosition;
        component.timeStamp = newTimeStamp;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing an absent tap input throws in Entitas; check hasTapInput first when unsure.
    /// </summary>
    public void RemoveTapInput() {
        RemoveComponent(InputComponentsLookup.TapInput);
    }

}
