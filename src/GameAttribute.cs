/// <summary>
/// Marks components that belong to the Game context.
/// </summary>
public sealed class GameAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public GameAttribute() : base("Game") {
    }
}
