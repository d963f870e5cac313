/// <summary>
/// Entitas component keeping a list of IActiveRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ActiveRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IActiveRemovedListener> value;
}
