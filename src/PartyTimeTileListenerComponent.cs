/// <summary>
/// Entitas component holding the list of IPartyTimeTileListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class PartyTimeTileListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IPartyTimeTileListener> value;
}
