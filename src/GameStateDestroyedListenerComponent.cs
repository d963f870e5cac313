/// <summary>
/// Entitas component keeping a list of IGameStateDestroyedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameStateDestroyedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameStateDestroyedListener> value;
}
