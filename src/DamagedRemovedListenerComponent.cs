/// <summary>
/// Entitas component keeping a list of IDamagedRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class DamagedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IDamagedRemovedListener> value;
}
