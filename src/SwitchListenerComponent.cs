/// <summary>
/// Entity component holding the list of ISwitchListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class SwitchListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<ISwitchListener> value;
}
