/// <summary>
/// Entitas component keeping a list of IGameDestroyedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameDestroyedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameDestroyedListener> value;
}
