/// <summary>
/// Entity component holding the list of IShowBoosterListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShowBoosterListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShowBoosterListener> value;
}
