/// <summary>
/// Entitas component keeping a list of IInitializeRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class InitializeRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IInitializeRemovedListener> value;
}
