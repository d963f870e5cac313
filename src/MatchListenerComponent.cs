/// <summary>
/// Entitas component holding the list of IMatchListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class MatchListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IMatchListener> value;
}
