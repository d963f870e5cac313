/// <summary>
/// Entitas component holding the list of IInputDestroyedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class InputDestroyedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IInputDestroyedListener> value;
}
