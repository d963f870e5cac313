/// <summary>
/// Entity component holding the list of ISwitchRemovedListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SwitchRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISwitchRemovedListener> value;
}
