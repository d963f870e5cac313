/// <summary>
/// Builds the Input entity context from the InputComponentsLookup tables, with SafeAERC reference
/// counting per entity.
/// </summary>
public sealed class InputContext : Entitas.Context<InputEntity> {
    public InputContext() : base(InputComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo("Input", InputComponentsLookup.componentNames, InputComponentsLookup.componentTypes), entity => new Entitas.SafeAERC(entity)) {
    }
}
