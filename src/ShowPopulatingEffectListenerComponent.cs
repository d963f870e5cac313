/// <summary>
/// Entity component holding the list of IShowPopulatingEffectListener objects registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShowPopulatingEffectListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShowPopulatingEffectListener> value;
}
