/// <summary>
/// Entitas component keeping a list of IGolemLayerOpenListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class GolemLayerOpenListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IGolemLayerOpenListener> value;
}
