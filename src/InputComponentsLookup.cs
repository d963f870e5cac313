/// <summary>
/// Gives each input component its index and lists names and types in that index order for
/// InputContext.
/// </summary>
public static class InputComponentsLookup {
    public const int AimInput = 0;
    public const int Consumed = 1;
    public const int Delay = 2;
    public const int Destroyed = 3;
    public const int Input = 4;
    /// <summary>
    /// Declared out of order but valued 9, so it matches the last entry of both arrays while
    /// InputType through TapInput take 5 to 8; TotalComponents of 10 covers indices 0 to 9.
    /// </summary>
    public const int InputDestroyedListener = 9;
    public const int InputType = 5;
    public const int RawInput = 6;
    public const int ShootInput = 7;
    public const int TapInput = 8;

    public const int TotalComponents = 10;

    public static readonly string[] componentNames = {
        "AimInput",
        "Consumed",
        "Delay",
        "Destroyed",
        "Input",
        "InputType",
        "RawInput",
        "ShootInput",
        "TapInput",
        "InputDestroyedListener"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(TelleFen.AimInputComponent),
        typeof(TelleFen.ConsumedComponent),
        typeof(TelleFen.DelayComponent),
        typeof(TelleFen.DestroyedComponent),
        typeof(TelleFen.InputComponent),
        typeof(TelleFen.InputTypeComponent),
        typeof(TelleFen.RawInputComponent),
        typeof(TelleFen.ShootInputComponent),
        typeof(TelleFen.TapInputComponent),
        typeof(InputDestroyedListenerComponent)
    };
}
