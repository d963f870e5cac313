/// <summary>
/// Entitas component keeping a list of IInitializeListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class InitializeListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IInitializeListener> value;
}
