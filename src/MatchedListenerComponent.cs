/// <summary>
/// Entitas component holding the list of IMatchedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class MatchedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IMatchedListener> value;
}
