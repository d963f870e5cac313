/*
 * Marks component types for the GameState context in Entitas code generation.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class GameStateAttribute : ContextAttribute {
    public GameStateAttribute() : base("GameState") {
    }
}
