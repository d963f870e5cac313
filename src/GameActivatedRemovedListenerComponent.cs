/// <summary>
/// Entitas component keeping a list of IGameActivatedRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GameActivatedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGameActivatedRemovedListener> value;
}
