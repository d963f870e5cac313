/// <summary>
/// Entitas component holding the list of IMaxMovesListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class MaxMovesListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IMaxMovesListener> value;
}
