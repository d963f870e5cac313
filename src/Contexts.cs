/// <summary>
/// Bundles the game, gameState, input and metaGame Entitas contexts behind a lazily created shared
/// instance. The constructor builds all four contexts. It then uses reflection to invoke, with no
/// arguments, every public method on this type that carries PostConstructor. Reset walks
/// allContexts and resets each context in turn.
/// </summary>
public class Contexts : Entitas.IContexts {

    static Contexts _sharedInstance;

    public static Contexts sharedInstance {
        get {
            // The instance is created on first read, and assigning null makes the next read build
            // a fresh Contexts.
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    public GameContext game { get; set; }
    public GameStateContext gameState { get; set; }
    public InputContext input { get; set; }
    public MetaGameContext metaGame { get; set; }

    /// <summary>
    /// A new array is built on each read from the current property values.
    /// </summary>
    public Entitas.IContext[] allContexts { get { return new Entitas.IContext[] { game, gameState, input, metaGame }; } }

    public Contexts() {
        game = new GameContext();
        gameState = new GameStateContext();
        input = new InputContext();
        metaGame = new MetaGameContext();

        var postConstructors = System.Linq.Enumerable.Where(
            GetType().GetMethods(),
            method => System.Attribute.IsDefined(method, typeof(Entitas.CodeGeneration.Attributes.PostConstructorAttribute))
        );

        foreach (var postConstructor in postConstructors) {
            postConstructor.Invoke(this, null);
        }
    }

    public void Reset() {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++) {
            contexts[i].Reset();
        }
    }
}
