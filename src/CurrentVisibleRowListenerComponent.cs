/// <summary>
/// Entitas component keeping a list of ICurrentVisibleRowListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class CurrentVisibleRowListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ICurrentVisibleRowListener> value;
}
