/// <summary>
/// Entitas component keeping a list of IActiveListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ActiveListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IActiveListener> value;
}
