/// <summary>
/// Entitas component keeping a list of IGameFinishedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameFinishedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameFinishedListener> value;
}
