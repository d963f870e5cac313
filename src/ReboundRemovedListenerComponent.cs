/// <summary>
/// Entity component holding the list of IReboundRemovedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ReboundRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IReboundRemovedListener> value;
}
