/// <summary>
/// Entitas component storing an entity's list of IWinConditionCellListener instances.
/// </summary>
[Entitas.CodeGeneration.Attributes.DontGenerateAttribute(false)]
public sealed class WinConditionCellListenerComponent : Entitas.IComponent {

    public System.Collections.Generic.List<IWinConditionCellListener> value;
}
