/// <summary>
/// Entitas component holding the list of INearbyMatchedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class NearbyMatchedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<INearbyMatchedListener> value;
}
