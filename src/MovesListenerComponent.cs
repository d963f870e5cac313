/// <summary>
/// Entitas component holding the list of IMovesListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class MovesListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IMovesListener> value;
}
