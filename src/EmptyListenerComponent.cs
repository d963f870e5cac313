/// <summary>
/// Entitas component keeping a list of IEmptyListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class EmptyListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IEmptyListener> value;
}
