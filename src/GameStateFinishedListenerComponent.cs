/// <summary>
/// Entitas component keeping a list of IGameStateFinishedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameStateFinishedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameStateFinishedListener> value;
}
