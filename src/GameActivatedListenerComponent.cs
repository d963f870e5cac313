/// <summary>
/// Entitas component keeping a list of IGameActivatedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameActivatedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameActivatedListener> value;
}
