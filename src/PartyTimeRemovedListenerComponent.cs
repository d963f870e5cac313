/// <summary>
/// Entitas component holding the list of IPartyTimeRemovedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class PartyTimeRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IPartyTimeRemovedListener> value;
}
