/// <summary>
/// Hands out one cached Entitas matcher per input component, each matching entities that have that
/// single component, plus wrappers for building AllOf and AnyOf matchers over InputEntity. Each
/// property builds its matcher on first read, stores it in a static field, and returns that same
/// object afterwards. The cached matchers carry the lookup's name table so their descriptions show
/// component names.
/// </summary>
public sealed class InputMatcher {
    public static Entitas.IMatcher<InputEntity> AimInput {
        get {
            if (_matcherAimInput == null) {
                // AllOf with one index matches any entity that has AimInput, whatever else it
                // holds; the cast is needed because componentNames is set on the concrete Matcher
                // type.
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.AimInput);
                // Attaching the names table lets the matcher describe itself as AimInput instead
                // of index 0.
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherAimInput = matcher;
            }

            // Later reads return this stored instance, so every caller shares one matcher object.
            return _matcherAimInput;
        }
    }

    public static Entitas.IMatcher<InputEntity> Consumed {
        get {
            if (_matcherConsumed == null) {
                // Consumed is a flag component, so this matches entities whose isConsumed is true.
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Consumed);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherConsumed = matcher;
            }

            return _matcherConsumed;
        }
    }

    public static Entitas.IMatcher<InputEntity> Delay {
        get {
            if (_matcherDelay == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Delay);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherDelay = matcher;
            }

            return _matcherDelay;
        }
    }

    public static Entitas.IMatcher<InputEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                // Matches entities flagged by isDestroyed, since that setter adds the Destroyed
                // component.
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Destroyed);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    public static Entitas.IMatcher<InputEntity> Input {
        get {
            if (_matcherInput == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Input);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherInput = matcher;
            }

            return _matcherInput;
        }
    }

    public static Entitas.IMatcher<InputEntity> InputDestroyedListener {
        get {
            if (_matcherInputDestroyedListener == null) {
                // Uses index 9 even though this property comes sixth; the lookup constant, not the
                // position here, decides the slot.
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.InputDestroyedListener);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherInputDestroyedListener = matcher;
            }

            return _matcherInputDestroyedListener;
        }
    }

    public static Entitas.IMatcher<InputEntity> InputType {
        get {
            if (_matcherInputType == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.InputType);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherInputType = matcher;
            }

            return _matcherInputType;
        }
    }

    public static Entitas.IMatcher<InputEntity> RawInput {
        get {
            if (_matcherRawInput == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.RawInput);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherRawInput = matcher;
            }

            return _matcherRawInput;
        }
    }

    public static Entitas.IMatcher<InputEntity> ShootInput {
        get {
            if (_matcherShootInput == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.ShootInput);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherShootInput = matcher;
            }

            return _matcherShootInput;
        }
    }

    public static Entitas.IMatcher<InputEntity> TapInput {
        get {
            if (_matcherTapInput == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.TapInput);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTapInput = matcher;
            }

            return _matcherTapInput;
        }
    }

    /// <summary>
    /// Null until the matching property is first read; each field belongs to exactly one property.
    /// </summary>
    static Entitas.IMatcher<InputEntity> _matcherAimInput;
    static Entitas.IMatcher<InputEntity> _matcherConsumed;
    static Entitas.IMatcher<InputEntity> _matcherDelay;
    static Entitas.IMatcher<InputEntity> _matcherDestroyed;
    static Entitas.IMatcher<InputEntity> _matcherInput;
    static Entitas.IMatcher<InputEntity> _matcherInputDestroyedListener;
    static Entitas.IMatcher<InputEntity> _matcherInputType;
    static Entitas.IMatcher<InputEntity> _matcherRawInput;
    static Entitas.IMatcher<InputEntity> _matcherShootInput;
    static Entitas.IMatcher<InputEntity> _matcherTapInput;

    /// <summary>
    /// Builds a new matcher on every call and does not set componentNames, unlike the cached
    /// properties. Example: AllOf(InputComponentsLookup.AimInput, InputComponentsLookup.TapInput)
    /// matches entities holding both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<InputEntity>.AllOf(indices);
    }

    /// <summary>
    /// Combines existing matchers, such as the cached properties above, into one that requires all
    /// of them.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputEntity> AllOf(params Entitas.IMatcher<InputEntity>[] matchers) {
        return Entitas.Matcher<InputEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities with at least one listed index; example: AnyOf with ShootInput and
    /// TapInput, indices 7 and 8, accepts an entity holding either.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<InputEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Matcher form of AnyOf, accepting entities that any of the given matchers would accept.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params Entitas.IMatcher<InputEntity>[] matchers) {
        return Entitas.Matcher<InputEntity>.AnyOf(matchers);
    }
}
