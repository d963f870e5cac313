/// <summary>
/// Entitas component keeping a list of IDelayedAddMovesRemovedListener objects on an entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class DelayedAddMovesRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IDelayedAddMovesRemovedListener> value;
}
