/// <summary>
/// Entitas component holding the list of IPositionListener objects for one entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class PositionListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IPositionListener> value;
}
