/// <summary>
/// Entitas component keeping a list of IBigMatchListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class BigMatchListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IBigMatchListener> value;
}
