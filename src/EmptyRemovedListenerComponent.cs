/// <summary>
/// Entitas component keeping a list of IEmptyRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class EmptyRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IEmptyRemovedListener> value;
}
