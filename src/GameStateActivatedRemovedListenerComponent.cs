/// <summary>
/// Entitas component keeping a list of IGameStateActivatedRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameStateActivatedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameStateActivatedRemovedListener> value;
}
