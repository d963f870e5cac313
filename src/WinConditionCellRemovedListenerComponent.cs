/// <summary>
/// Entitas component storing the list of IWinConditionCellRemovedListener instances attached to an
/// entity.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class WinConditionCellRemovedListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IWinConditionCellRemovedListener> value;
}
