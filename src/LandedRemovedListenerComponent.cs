/// <summary>
/// Entitas component holding the list of ILandedRemovedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class LandedRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ILandedRemovedListener> value;
}
