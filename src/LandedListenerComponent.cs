/// <summary>
/// Entitas component holding the list of ILandedListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class LandedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ILandedListener> value;
}
