/// <summary>
/// Entitas component keeping a list of IBoardElementRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class BoardElementRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IBoardElementRemovedListener> value;
}
