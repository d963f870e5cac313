/// <summary>
/// Entity component holding the list of IShowPopulatingEffectRemovedListener objects that are
/// registered on it.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class ShowPopulatingEffectRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IShowPopulatingEffectRemovedListener> value;
}
