/// <summary>
/// Entity component holding the list of IReboundListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ReboundListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IReboundListener> value;
}
