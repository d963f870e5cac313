/// <summary>
/// Marks component classes as belonging to the context registered under the name "MetaGame".
/// </summary>
public sealed class MetaGameAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public MetaGameAttribute() : base("MetaGame") {}
}
