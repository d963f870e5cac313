/// <summary>
/// Feature wrapping a single InputDestroyedEventSystem built from the shared Contexts.
/// </summary>
public sealed class InputEventSystems : Feature {

    public InputEventSystems(Contexts contexts) {
        Add(new InputDestroyedEventSystem(contexts));
    }
}
