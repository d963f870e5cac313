/// <summary>
/// Entitas component holding the list of INearbyMatchedRemovedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class NearbyMatchedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<INearbyMatchedRemovedListener> value;
}
