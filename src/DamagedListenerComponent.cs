/// <summary>
/// Entitas component keeping a list of IDamagedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class DamagedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IDamagedListener> value;
}
