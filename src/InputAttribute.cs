/// <summary>
/// Tags components for the context named "Input", as InputContext is.
/// </summary>
public sealed class InputAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {
    public InputAttribute() : base("Input")
    {
    }
}
