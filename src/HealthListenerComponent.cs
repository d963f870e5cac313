/// <summary>
/// Entitas component keeping a list of IHealthListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class HealthListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IHealthListener> value;
}
