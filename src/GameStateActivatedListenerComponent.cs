/// <summary>
/// Entitas component keeping a list of IGameStateActivatedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameStateActivatedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameStateActivatedListener> value;
}
