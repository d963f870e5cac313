/// <summary>
/// Entitas component keeping a list of IBoardElementListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class BoardElementListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IBoardElementListener> value;
}
