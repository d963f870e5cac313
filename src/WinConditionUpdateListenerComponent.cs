/// <summary>
/// Entitas component storing an entity's list of IWinConditionUpdateListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class WinConditionUpdateListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IWinConditionUpdateListener> value;
}
