/// <summary>
/// Groups six event systems into one Feature; each is built from the same Contexts, and they run in
/// the order they are added.
/// </summary>
public sealed class GameStateEventSystems : Feature {

    public GameStateEventSystems(Contexts contexts) {
        Add(new GameStateActivatedEventSystem(contexts));
        Add(new GameStateActivatedRemovedEventSystem(contexts));
        Add(new GameStateDestroyedEventSystem(contexts));
        Add(new GameStateFinishedEventSystem(contexts));
        Add(new MaxMovesEventSystem(contexts));
        Add(new MovesEventSystem(contexts));
    }
}
