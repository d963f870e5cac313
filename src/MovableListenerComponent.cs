/// <summary>
/// Entitas component holding the list of IMovableListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class MovableListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IMovableListener> value;
}
