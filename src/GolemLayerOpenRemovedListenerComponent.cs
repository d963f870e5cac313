/// <summary>
/// Entitas component keeping a list of IGolemLayerOpenRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GolemLayerOpenRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGolemLayerOpenRemovedListener> value;
}
