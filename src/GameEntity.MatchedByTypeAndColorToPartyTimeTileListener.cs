public sealed partial class GameEntity {

    /// <summary>
    /// The flag is the presence of the MatchedByTypeAndColor component itself, so the getter only
    /// asks HasComponent. The setter acts only when the requested value differs from the current
    /// one. Setting true twice therefore does not add a second time, and setting false on an entity
    /// without the component does not try to remove it.
    /// </summary>
    public bool isMatchedByTypeAndColor {
        get { return HasComponent(GameComponentsLookup.MatchedByTypeAndColor); }
        set {
            if (value != isMatchedByTypeAndColor) {
                var index = GameComponentsLookup.MatchedByTypeAndColor;
                if (value) {
                    // A pooled instance is taken first. Only when the pool is empty does the
                    // setter fall back to the instance held in matchedByTypeAndColorComponent, so
                    // turning the flag on does not allocate a new object here.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByTypeAndColorComponent;

                    AddComponent(index, component);
                } else {
                    // Clearing the flag removes the component outright. Later reads of
                    // isMatchedByTypeAndColor return false because HasComponent no longer finds
                    // it.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This uses the same flag pattern as isMatchedByTypeAndColor, but on its own component index.
    /// An entity can carry both flags, either one, or neither, and changing one leaves the other
    /// untouched.
    /// </summary>
    public bool isMatchedByType {
        get { return HasComponent(GameComponentsLookup.MatchedByType); }
        set {
            if (value != isMatchedByType) {
                var index = GameComponentsLookup.MatchedByType;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchedByTypeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The getter casts whatever GetComponent returns for the Matched index and does no presence
    /// check. Callers test hasMatched first when the entity may not carry the component.
    /// </summary>
    public TelleFen.MatchedComponent matched { get { return (TelleFen.MatchedComponent)GetComponent(GameComponentsLookup.Matched); } }
    public bool hasMatched { get { return HasComponent(GameComponentsLookup.Matched); } }

    /// <summary>
    /// Both fields are assigned before the component is attached, so the attached component carries
    /// exactly newSource and newDamage whatever instance CreateComponent hands back. This path goes
    /// through AddComponent and is meant for an entity that does not yet have Matched. Use
    /// ReplaceMatched when it may already be there.
    /// </summary>
    public void AddMatched(string newSource, int newDamage) {
        var componentIndex = GameComponentsLookup.Matched;
        var component = CreateComponent<TelleFen.MatchedComponent>(componentIndex);
        component.source = newSource;
        component.damage = newDamage;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// The current component's fields are not edited in place. A component is filled with both new
    /// values and swapped in through ReplaceComponent, so a change of damage alone still needs the
    /// source passed again.
    /// </summary>
    public void ReplaceMatched(string newSource, int newDamage) {
        var componentIndex = GameComponentsLookup.Matched;
        var component = CreateComponent<TelleFen.MatchedComponent>(componentIndex);
        component.source = newSource;
        component.damage = newDamage;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatched() {
        RemoveComponent(GameComponentsLookup.Matched);
    }

    /// <summary>
    /// This holds the list of IMatchedListener objects registered on this entity. The
    /// single-listener overloads below read and rewrite the list through this getter.
    /// </summary>
    public MatchedListenerComponent matchedListener { get { return (MatchedListenerComponent)GetComponent(GameComponentsLookup.MatchedListener); } }
    public bool hasMatchedListener { get { return HasComponent(GameComponentsLookup.MatchedListener); } }

    /// <summary>
    /// The caller's list object is stored as it is, not copied. Later Add or Remove calls on that
    /// list by the caller show up in the component without another Replace.
    /// </summary>
    public void AddMatchedListener(System.Collections.Generic.List<IMatchedListener> newValue) {
        var componentIndex = GameComponentsLookup.MatchedListener;
        var component = CreateComponent<MatchedListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceMatchedListener(System.Collections.Generic.List<IMatchedListener> newValue) {
        var componentIndex = GameComponentsLookup.MatchedListener;
        var component = CreateComponent<MatchedListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatchedListener() {
        RemoveComponent(GameComponentsLookup.MatchedListener);
    }

    /// <summary>
    /// If the component exists, its own list is reused; otherwise a fresh empty list is started.
    /// The listener is appended and the list is written back through ReplaceMatchedListener, which
    /// has to cover the absent case because the fresh list is never passed to AddComponent. For
    /// example, no component gives [a]; a second call with b gives [a, b] in the same list object.
    /// Adding a twice gives [a, a], because List.Add does not skip duplicates.
    /// </summary>
    public void AddMatchedListener(IMatchedListener value) {
        var list = hasMatchedListener
                ? matchedListener.value
                : new System.Collections.Generic.List<IMatchedListener>();
        list.Add(value);
        ReplaceMatchedListener(list);
    }

    /// <summary>
    /// The list is read through matchedListener without checking hasMatchedListener, so the
    /// component must already be present. List.Remove drops only the first equal entry: removing a
    /// from [a, a] leaves [a], and removing a listener that is not in the list leaves it unchanged.
    /// </summary>
    public void RemoveMatchedListener(IMatchedListener value, bool removeComponentWhenEmpty = true) {
        var list = matchedListener.value;
        list.Remove(value);
        // Trace with one listener: [a] minus a has Count 0, so the whole component is removed and
        // hasMatchedListener becomes false. With removeComponentWhenEmpty false, the empty list is
        // written back instead and the component stays. From [a, b], removing a leaves [b], which
        // goes through the replace branch.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveMatchedListener();
        } else {
            ReplaceMatchedListener(list);
        }
    }

    /// <summary>
    /// This component wraps one IMatchesFinderService reference in its instance field. Callers
    /// reach the service through matchesFinderService.instance after checking
    /// hasMatchesFinderService.
    /// </summary>
    public TelleFen.MatchesFinderServiceComponent matchesFinderService { get { return (TelleFen.MatchesFinderServiceComponent)GetComponent(GameComponentsLookup.MatchesFinderService); } }
    public bool hasMatchesFinderService { get { return HasComponent(GameComponentsLookup.MatchesFinderService); } }

    /// <summary>
    /// The service object is stored by reference, so every caller that reads it from this entity
    /// works with that same object.
    /// </summary>
    public void AddMatchesFinderService(TelleFen.IMatchesFinderService newInstance) {
        var componentIndex = GameComponentsLookup.MatchesFinderService;
        var component = CreateComponent<TelleFen.MatchesFinderServiceComponent>(componentIndex);
        component.instance = newInstance;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// A service can be swapped at any time through ReplaceComponent. The new instance takes the
    /// place of the old one on this entity.
    /// </summary>
    public void ReplaceMatchesFinderService(TelleFen.IMatchesFinderService newInstance) {
        var componentIndex = GameComponentsLookup.MatchesFinderService;
        var component = CreateComponent<TelleFen.MatchesFinderServiceComponent>(componentIndex);
        component.instance = newInstance;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatchesFinderService() {
        RemoveComponent(GameComponentsLookup.MatchesFinderService);
    }

    /// <summary>
    /// This uses the same toggle pattern as the other flags. Setting isMatchFinderBlocker to the
    /// value it already has is a no-op, and turning it on prefers a pooled instance over the one
    /// held in matchFinderBlockerComponent.
    /// </summary>
    public bool isMatchFinderBlocker {
        get { return HasComponent(GameComponentsLookup.MatchFinderBlocker); }
        set {
            if (value != isMatchFinderBlocker) {
                var index = GameComponentsLookup.MatchFinderBlocker;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : matchFinderBlockerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This is a separate component from matchedListener and holds IMatchListener rather than
    /// IMatchedListener. A listener registered through one family is not in the other family's
    /// list.
    /// </summary>
    public MatchListenerComponent matchListener { get { return (MatchListenerComponent)GetComponent(GameComponentsLookup.MatchListener); } }
    public bool hasMatchListener { get { return HasComponent(GameComponentsLookup.MatchListener); } }

    public void AddMatchListener(System.Collections.Generic.List<IMatchListener> newValue) {
        var componentIndex = GameComponentsLookup.MatchListener;
        var component = CreateComponent<MatchListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceMatchListener(System.Collections.Generic.List<IMatchListener> newValue) {
        var componentIndex = GameComponentsLookup.MatchListener;
        var component = CreateComponent<MatchListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatchListener() {
        RemoveComponent(GameComponentsLookup.MatchListener);
    }

    /// <summary>
    /// The method reuses the existing list or starts an empty one, appends the listener, and writes
    /// back through ReplaceMatchListener, so it works whether or not the component was present.
    /// Duplicate registrations are kept.
    /// </summary>
    public void AddMatchListener(IMatchListener value) {
        var list = hasMatchListener
                ? matchListener.value
                : new System.Collections.Generic.List<IMatchListener>();
        list.Add(value);
        ReplaceMatchListener(list);
    }

    /// <summary>
    /// The component must be present, because matchListener is read without a hasMatchListener
    /// check. Only the first matching entry is removed.
    /// </summary>
    public void RemoveMatchListener(IMatchListener value, bool removeComponentWhenEmpty = true) {
        var list = matchListener.value;
        list.Remove(value);
        // When the last listener goes and removeComponentWhenEmpty is true, the component is
        // removed rather than kept holding an empty list. Passing false keeps it, with Count 0.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveMatchListener();
        } else {
            ReplaceMatchListener(list);
        }
    }

    /// <summary>
    /// This holds the single integer minTiles for this entity. Read it only after checking
    /// hasMatchRule.
    /// </summary>
    public TelleFen.MatchRuleComponent matchRule { get { return (TelleFen.MatchRuleComponent)GetComponent(GameComponentsLookup.MatchRule); } }
    public bool hasMatchRule { get { return HasComponent(GameComponentsLookup.MatchRule); } }

    /// <summary>
    /// minTiles is stored as given, and nothing here checks its range. Zero or a negative number
    /// passes straight into the component.
    /// </summary>
    public void AddMatchRule(int newMinTiles) {
        var componentIndex = GameComponentsLookup.MatchRule;
        var component = CreateComponent<TelleFen.MatchRuleComponent>(componentIndex);
        component.minTiles = newMinTiles;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// Replace swaps in a new component holding only the new minimum. The previous value is not
    /// kept anywhere on the entity.
    /// </summary>
    public void ReplaceMatchRule(int newMinTiles) {
        var componentIndex = GameComponentsLookup.MatchRule;
        var component = CreateComponent<TelleFen.MatchRuleComponent>(componentIndex);
        component.minTiles = newMinTiles;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatchRule() {
        RemoveComponent(GameComponentsLookup.MatchRule);
    }

    /// <summary>
    /// This component carries two lists, tileTypes and tileColors, set together through Add or
    /// Replace.
    /// </summary>
    public TelleFen.MatchTilesWinConditionComponent matchTilesWinCondition { get { return (TelleFen.MatchTilesWinConditionComponent)GetComponent(GameComponentsLookup.MatchTilesWinCondition); } }
    public bool hasMatchTilesWinCondition { get { return HasComponent(GameComponentsLookup.MatchTilesWinCondition); } }

    /// <summary>
    /// Both lists are stored by reference as given. Nothing here checks them for null, checks their
    /// lengths against each other, or copies them, so later changes by the caller are visible
    /// through matchTilesWinCondition.
    /// </summary>
    public void AddMatchTilesWinCondition(System.Collections.Generic.List<TelleFen.TileType> newTileTypes, System.Collections.Generic.List<TelleFen.TileColor> newTileColors) {
        var componentIndex = GameComponentsLookup.MatchTilesWinCondition;
        var component = CreateComponent<TelleFen.MatchTilesWinConditionComponent>(componentIndex);
        component.tileTypes = newTileTypes;
        component.tileColors = newTileColors;
        AddComponent(componentIndex, component);
    }

    public void ReplaceMatchTilesWinCondition(System.Collections.Generic.List<TelleFen.TileType> newTileTypes, System.Collections.Generic.List<TelleFen.TileColor> newTileColors) {
        var componentIndex = GameComponentsLookup.MatchTilesWinCondition;
        var component = CreateComponent<TelleFen.MatchTilesWinConditionComponent>(componentIndex);
        component.tileTypes = newTileTypes;
        component.tileColors = newTileColors;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMatchTilesWinCondition() {
        RemoveComponent(GameComponentsLookup.MatchTilesWinCondition);
    }

    /// <summary>
    /// This wraps one float value read through maxVelocity.value.
    /// </summary>
    public TelleFen.MaxVelocityComponent maxVelocity { get { return (TelleFen.MaxVelocityComponent)GetComponent(GameComponentsLookup.MaxVelocity); } }
    public bool hasMaxVelocity { get { return HasComponent(GameComponentsLookup.MaxVelocity); } }

    /// <summary>
    /// The float is stored unchecked, so negative, zero, or non-finite values pass through
    /// unchanged.
    /// </summary>
    public void AddMaxVelocity(float newValue) {
        var componentIndex = GameComponentsLookup.MaxVelocity;
        var component = CreateComponent<TelleFen.MaxVelocityComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceMaxVelocity(float newValue) {
        var componentIndex = GameComponentsLookup.MaxVelocity;
        var component = CreateComponent<TelleFen.MaxVelocityComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMaxVelocity() {
        RemoveComponent(GameComponentsLookup.MaxVelocity);
    }

    /// <summary>
    /// This is a flag component with the same toggle pattern. isMimeticTile and isMimeticV2Tile use
    /// different component indices, so setting one does not set or clear the other.
    /// </summary>
    public bool isMimeticTile {
        get { return HasComponent(GameComponentsLookup.MimeticTile); }
        set {
            if (value != isMimeticTile) {
                var index = GameComponentsLookup.MimeticTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mimeticTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This has its own index and its own fallback instance in mimeticV2TileComponent, so it is
    /// independent of isMimeticTile.
    /// </summary>
    public bool isMimeticV2Tile {
        get { return HasComponent(GameComponentsLookup.MimeticV2Tile); }
        set {
            if (value != isMimeticV2Tile) {
                var index = GameComponentsLookup.MimeticV2Tile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : mimeticV2TileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isMissionCheck is a flag toggle. Repeated sets to the same value add or remove nothing.
    /// </summary>
    public bool isMissionCheck {
        get { return HasComponent(GameComponentsLookup.MissionCheck); }
        set {
            if (value != isMissionCheck) {
                var index = GameComponentsLookup.MissionCheck;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : missionCheckComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isMoreLessTile is a flag toggle. It prefers a pooled instance and otherwise reuses
    /// moreLessTileComponent.
    /// </summary>
    public bool isMoreLessTile {
        get { return HasComponent(GameComponentsLookup.MoreLessTile); }
        set {
            if (value != isMoreLessTile) {
                var index = GameComponentsLookup.MoreLessTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : moreLessTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isMovable is a flag toggle whose presence is read through HasComponent. It is separate from
    /// the MovableListener component below, so clearing isMovable leaves registered listeners in
    /// place.
    /// </summary>
    public bool isMovable {
        get { return HasComponent(GameComponentsLookup.Movable); }
        set {
            if (value != isMovable) {
                var index = GameComponentsLookup.Movable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This holds the IMovableListener list for this entity, managed by the same Add, Replace and
    /// Remove pattern as the other listener components.
    /// </summary>
    public MovableListenerComponent movableListener { get { return (MovableListenerComponent)GetComponent(GameComponentsLookup.MovableListener); } }
    public bool hasMovableListener { get { return HasComponent(GameComponentsLookup.MovableListener); } }

    /// <summary>
    /// The given list is stored as the component's value without copying.
    /// </summary>
    public void AddMovableListener(System.Collections.Generic.List<IMovableListener> newValue) {
        var componentIndex = GameComponentsLookup.MovableListener;
        var component = CreateComponent<MovableListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceMovableListener(System.Collections.Generic.List<IMovableListener> newValue) {
        var componentIndex = GameComponentsLookup.MovableListener;
        var component = CreateComponent<MovableListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMovableListener() {
        RemoveComponent(GameComponentsLookup.MovableListener);
    }

    /// <summary>
    /// The method appends to the existing list or a new empty one, then replaces the component so
    /// it holds that list. Adding the same listener twice leaves two entries.
    /// </summary>
    public void AddMovableListener(IMovableListener value) {
        var list = hasMovableListener
                ? movableListener.value
                : new System.Collections.Generic.List<IMovableListener>();
        list.Add(value);
        ReplaceMovableListener(list);
    }

    /// <summary>
    /// The component must already be present. Removing the only listener with the default argument
    /// deletes the component, so a later hasMovableListener returns false.
    /// </summary>
    public void RemoveMovableListener(IMovableListener value, bool removeComponentWhenEmpty = true) {
        var list = movableListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveMovableListener();
        } else {
            ReplaceMovableListener(list);
        }
    }

    /// <summary>
    /// This holds a reference to another GameEntity in its source field. The entity object is
    /// stored, not copied.
    /// </summary>
    public TelleFen.MoveComponent move { get { return (TelleFen.MoveComponent)GetComponent(GameComponentsLookup.Move); } }
    public bool hasMove { get { return HasComponent(GameComponentsLookup.Move); } }

    /// <summary>
    /// newSource is stored as given, and nothing here checks it for null or rules out this entity
    /// itself.
    /// </summary>
    public void AddMove(GameEntity newSource) {
        var componentIndex = GameComponentsLookup.Move;
        var component = CreateComponent<TelleFen.MoveComponent>(componentIndex);
        component.source = newSource;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// Replace points the component at a different source entity. The earlier reference is dropped
    /// from this entity.
    /// </summary>
    public void ReplaceMove(GameEntity newSource) {
        var componentIndex = GameComponentsLookup.Move;
        var component = CreateComponent<TelleFen.MoveComponent>(componentIndex);
        component.source = newSource;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMove() {
        RemoveComponent(GameComponentsLookup.Move);
    }

    /// <summary>
    /// isMovesCountDownLayer is a flag toggle. It changes the entity only when the requested value
    /// differs from HasComponent.
    /// </summary>
    public bool isMovesCountDownLayer {
        get { return HasComponent(GameComponentsLookup.MovesCountDownLayer); }
        set {
            if (value != isMovesCountDownLayer) {
                var index = GameComponentsLookup.MovesCountDownLayer;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movesCountDownLayerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isMovesLoseCondition is a flag toggle with the same pooled-or-shared instance choice when
    /// turned on.
    /// </summary>
    public bool isMovesLoseCondition {
        get { return HasComponent(GameComponentsLookup.MovesLoseCondition); }
        set {
            if (value != isMovesLoseCondition) {
                var index = GameComponentsLookup.MovesLoseCondition;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movesLoseConditionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isMovingToBoardPosition is a flag toggle. Turning it off removes the component, so the
    /// getter reports false afterwards.
    /// </summary>
    public bool isMovingToBoardPosition {
        get { return HasComponent(GameComponentsLookup.MovingToBoardPosition); }
        set {
            if (value != isMovingToBoardPosition) {
                var index = GameComponentsLookup.MovingToBoardPosition;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : movingToBoardPositionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This carries a colour list, a destroyOnMatch switch and a matchedBy string, all set
    /// together.
    /// </summary>
    public TelleFen.MulticolorComponent multicolor { get { return (TelleFen.MulticolorComponent)GetComponent(GameComponentsLookup.Multicolor); } }
    public bool hasMulticolor { get { return HasComponent(GameComponentsLookup.Multicolor); } }

    /// <summary>
    /// All three values are written before the component is attached. The colour list is stored by
    /// reference, so later edits by the caller are visible through multicolor.colors.
    /// </summary>
    public void AddMulticolor(System.Collections.Generic.List<TelleFen.TileColor> newColors, bool newDestroyOnMatch, string newMatchedBy) {
        var componentIndex = GameComponentsLookup.Multicolor;
        var component = CreateComponent<TelleFen.MulticolorComponent>(componentIndex);
        component.colors = newColors;
        component.destroyOnMatch = newDestroyOnMatch;
        component.matchedBy = newMatchedBy;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// Replace needs all three values again. Changing one alone means passing the current values of
    /// the other two.
    /// </summary>
    public void ReplaceMulticolor(System.Collections.Generic.List<TelleFen.TileColor> newColors, bool newDestroyOnMatch, string newMatchedBy) {
        var componentIndex = GameComponentsLookup.Multicolor;
        var component = CreateComponent<TelleFen.MulticolorComponent>(componentIndex);
        component.colors = newColors;
        component.destroyOnMatch = newDestroyOnMatch;
        component.matchedBy = newMatchedBy;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveMulticolor() {
        RemoveComponent(GameComponentsLookup.Multicolor);
    }

    /// <summary>
    /// isMultipleLayer is a flag toggle following the same rules as the others: no change when the
    /// value already matches.
    /// </summary>
    public bool isMultipleLayer {
        get { return HasComponent(GameComponentsLookup.MultipleLayer); }
        set {
            if (value != isMultipleLayer) {
                var index = GameComponentsLookup.MultipleLayer;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : multipleLayerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This holds the GameEntity in matchSource together with a source string and a damage amount.
    /// It has one more field than Matched, which holds only source and damage.
    /// </summary>
    public TelleFen.NearbyMatchedComponent nearbyMatched { get { return (TelleFen.NearbyMatchedComponent)GetComponent(GameComponentsLookup.NearbyMatched); } }
    public bool hasNearbyMatched { get { return HasComponent(GameComponentsLookup.NearbyMatched); } }

    /// <summary>
    /// All three fields are assigned before AddComponent. matchSource is kept as a reference to the
    /// given entity.
    /// </summary>
    public void AddNearbyMatched(GameEntity newMatchSource, string newSource, int newDamage) {
        var componentIndex = GameComponentsLookup.NearbyMatched;
        var component = CreateComponent<TelleFen.NearbyMatchedComponent>(componentIndex);
        component.matchSource = newMatchSource;
        component.source = newSource;
        component.damage = newDamage;
        AddComponent(componentIndex, component);
    }

    /// <summary>
    /// Replace installs a component holding the three new values in place of the existing one.
    /// </summary>
    public void ReplaceNearbyMatched(GameEntity newMatchSource, string newSource, int newDamage) {
        var componentIndex = GameComponentsLookup.NearbyMatched;
        var component = CreateComponent<TelleFen.NearbyMatchedComponent>(componentIndex);
        component.matchSource = newMatchSource;
        component.source = newSource;
        component.damage = newDamage;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveNearbyMatched() {
        RemoveComponent(GameComponentsLookup.NearbyMatched);
    }

    /// <summary>
    /// This holds the INearbyMatchedListener list. It is a different component from
    /// nearbyMatchedRemovedListener, so each has its own registrations.
    /// </summary>
    public NearbyMatchedListenerComponent nearbyMatchedListener { get { return (NearbyMatchedListenerComponent)GetComponent(GameComponentsLookup.NearbyMatchedListener); } }
    public bool hasNearbyMatchedListener { get { return HasComponent(GameComponentsLookup.NearbyMatchedListener); } }

    public void AddNearbyMatchedListener(System.Collections.Generic.List<INearbyMatchedListener> newValue) {
        var componentIndex = GameComponentsLookup.NearbyMatchedListener;
        var component = CreateComponent<NearbyMatchedListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceNearbyMatchedListener(System.Collections.Generic.List<INearbyMatchedListener> newValue) {
        var componentIndex = GameComponentsLookup.NearbyMatchedListener;
        var component = CreateComponent<NearbyMatchedListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveNearbyMatchedListener() {
        RemoveComponent(GameComponentsLookup.NearbyMatchedListener);
    }

    /// <summary>
    /// The method reuses the current list or starts one, appends, and writes back through Replace.
    /// It works whether or not the component existed, and it keeps duplicates.
    /// </summary>
    public void AddNearbyMatchedListener(INearbyMatchedListener value) {
        var list = hasNearbyMatchedListener
                ? nearbyMatchedListener.value
                : new System.Collections.Generic.List<INearbyMatchedListener>();
        list.Add(value);
        ReplaceNearbyMatchedListener(list);
    }

    /// <summary>
    /// This requires the component to be present, since nearbyMatchedListener is read without a
    /// has-check. Only the first equal entry is removed.
    /// </summary>
    public void RemoveNearbyMatchedListener(INearbyMatchedListener value, bool removeComponentWhenEmpty = true) {
        var list = nearbyMatchedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveNearbyMatchedListener();
        } else {
            ReplaceNearbyMatchedListener(list);
        }
    }

    /// <summary>
    /// This holds INearbyMatchedRemovedListener objects, kept apart from the nearbyMatchedListener
    /// list.
    /// </summary>
    public NearbyMatchedRemovedListenerComponent nearbyMatchedRemovedListener { get { return (NearbyMatchedRemovedListenerComponent)GetComponent(GameComponentsLookup.NearbyMatchedRemovedListener); } }
    public bool hasNearbyMatchedRemovedListener { get { return HasComponent(GameComponentsLookup.NearbyMatchedRemovedListener); } }

    public void AddNearbyMatchedRemovedListener(System.Collections.Generic.List<INearbyMatchedRemovedListener> newValue) {
        var componentIndex = GameComponentsLookup.NearbyMatchedRemovedListener;
        var component = CreateComponent<NearbyMatchedRemovedListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplaceNearbyMatchedRemovedListener(System.Collections.Generic.List<INearbyMatchedRemovedListener> newValue) {
        var componentIndex = GameComponentsLookup.NearbyMatchedRemovedListener;
        var component = CreateComponent<NearbyMatchedRemovedListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveNearbyMatchedRemovedListener() {
        RemoveComponent(GameComponentsLookup.NearbyMatchedRemovedListener);
    }

    /// <summary>
    /// The listener is appended to the existing or a new list, and the list is written back with
    /// ReplaceNearbyMatchedRemovedListener.
    /// </summary>
    public void AddNearbyMatchedRemovedListener(INearbyMatchedRemovedListener value) {
        var list = hasNearbyMatchedRemovedListener
                ? nearbyMatchedRemovedListener.value
                : new System.Collections.Generic.List<INearbyMatchedRemovedListener>();
        list.Add(value);
        ReplaceNearbyMatchedRemovedListener(list);
    }

    /// <summary>
    /// The component must exist. An absent value leaves the list as it was, but the list is still
    /// written back, or removed when it is already empty and removeComponentWhenEmpty is true.
    /// </summary>
    public void RemoveNearbyMatchedRemovedListener(INearbyMatchedRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = nearbyMatchedRemovedListener.value;
        list.Remove(value);
        // Example: [x] minus x leaves Count 0, so the component is removed. With false passed, it
        // stays with an empty list.
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveNearbyMatchedRemovedListener();
        } else {
            ReplaceNearbyMatchedRemovedListener(list);
        }
    }

    /// <summary>
    /// This holds a List of GameEntity in its list field.
    /// </summary>
    public TelleFen.NeighboursComponent neighbours { get { return (TelleFen.NeighboursComponent)GetComponent(GameComponentsLookup.Neighbours); } }
    public bool hasNeighbours { get { return HasComponent(GameComponentsLookup.Neighbours); } }

    /// <summary>
    /// The list object itself is stored. Entities added to or removed from that list later by the
    /// caller are seen through neighbours.list.
    /// </summary>
    public void AddNeighbours(System.Collections.Generic.List<GameEntity> newList) {
        var componentIndex = GameComponentsLookup.Neighbours;
        var component = CreateComponent<TelleFen.NeighboursComponent>(componentIndex);
        component.list = newList;
        AddComponent(componentIndex, component);
    }

    public void ReplaceNeighbours(System.Collections.Generic.List<GameEntity> newList) {
        var componentIndex = GameComponentsLookup.Neighbours;
        var component = CreateComponent<TelleFen.NeighboursComponent>(componentIndex);
        component.list = newList;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveNeighbours() {
        RemoveComponent(GameComponentsLookup.Neighbours);
    }

    /// <summary>
    /// This pairs a source entity with a tile entity. Both are stored as references.
    /// </summary>
    public TelleFen.NeighbourTileMatchActionComponent neighbourTileMatchAction { get { return (TelleFen.NeighbourTileMatchActionComponent)GetComponent(GameComponentsLookup.NeighbourTileMatchAction); } }
    public bool hasNeighbourTileMatchAction { get { return HasComponent(GameComponentsLookup.NeighbourTileMatchAction); } }

    /// <summary>
    /// Both entity references are assigned before the component is attached, and nothing here
    /// checks them for null.
    /// </summary>
    public void AddNeighbourTileMatchAction(GameEntity newSource, GameEntity newTile) {
        var componentIndex = GameComponentsLookup.NeighbourTileMatchAction;
        var component = CreateComponent<TelleFen.NeighbourTileMatchActionComponent>(componentIndex);
        component.source = newSource;
        component.tile = newTile;
        AddComponent(componentIndex, component);
    }

    public void ReplaceNeighbourTileMatchAction(GameEntity newSource, GameEntity newTile) {
        var componentIndex = GameComponentsLookup.NeighbourTileMatchAction;
        var component = CreateComponent<TelleFen.NeighbourTileMatchActionComponent>(componentIndex);
        component.source = newSource;
        component.tile = newTile;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveNeighbourTileMatchAction() {
        RemoveComponent(GameComponentsLookup.NeighbourTileMatchAction);
    }

    /// <summary>
    /// isNextBoardInitialize is a flag toggle. Setting it true while already true does nothing.
    /// </summary>
    public bool isNextBoardInitialize {
        get { return HasComponent(GameComponentsLookup.NextBoardInitialize); }
        set {
            if (value != isNextBoardInitialize) {
                var index = GameComponentsLookup.NextBoardInitialize;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nextBoardInitializeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isNonAttachable is a flag toggle that prefers a pooled instance and otherwise uses
    /// nonAttachableComponent.
    /// </summary>
    public bool isNonAttachable {
        get { return HasComponent(GameComponentsLookup.NonAttachable); }
        set {
            if (value != isNonAttachable) {
                var index = GameComponentsLookup.NonAttachable;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nonAttachableComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// isNotReady is a flag toggle whose state is read through HasComponent.
    /// </summary>
    public bool isNotReady {
        get { return HasComponent(GameComponentsLookup.NotReady); }
        set {
            if (value != isNotReady) {
                var index = GameComponentsLookup.NotReady;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : notReadyComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This holds an IViewController reference in a field named transform.
    /// </summary>
    public TelleFen.ParentComponent parent { get { return (TelleFen.ParentComponent)GetComponent(GameComponentsLookup.Parent); } }
    public bool hasParent { get { return HasComponent(GameComponentsLookup.Parent); } }

    /// <summary>
    /// The view controller reference is stored without copying or a null check.
    /// </summary>
    public void AddParent(TelleFen.IViewController newTransform) {
        var componentIndex = GameComponentsLookup.Parent;
        var component = CreateComponent<TelleFen.ParentComponent>(componentIndex);
        component.transform = newTransform;
        AddComponent(componentIndex, component);
    }

    public void ReplaceParent(TelleFen.IViewController newTransform) {
        var componentIndex = GameComponentsLookup.Parent;
        var component = CreateComponent<TelleFen.ParentComponent>(componentIndex);
        component.transform = newTransform;
        ReplaceComponent(componentIndex, component);
    }

    public void RemoveParent() {
        RemoveComponent(GameComponentsLookup.Parent);
    }

    /// <summary>
    /// isPartyTime is a flag toggle. It is a separate component from isPartyTimeTile, so each is
    /// set independently.
    /// </summary>
    public bool isPartyTime {
        get { return HasComponent(GameComponentsLookup.PartyTime); }
        set {
            if (value != isPartyTime) {
                var index = GameComponentsLookup.PartyTime;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : partyTimeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This holds the IPartyTimeRemovedListener list, managed like the other listener components.
    /// </summary>
    public PartyTimeRemovedListenerComponent partyTimeRemovedListener { get { return (PartyTimeRemovedListenerComponent)GetComponent(GameComponentsLookup.PartyTimeRemovedListener); } }
    public bool hasPartyTimeRemovedListener { get { return HasComponent(GameComponentsLookup.PartyTimeRemovedListener); } }

    public void AddPartyTimeRemovedListener(System.Collections.Generic.List<IPartyTimeRemovedListener> newValue) {
        var componentIndex = GameComponentsLookup.PartyTimeRemovedListener;
        var component = CreateComponent<PartyTimeRemovedListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplacePartyTimeRemovedListener(System.Collections.Generic.List<IPartyTimeRemovedListener> newValue) {
        var componentIndex = GameComponentsLookup.PartyTimeRemovedListener;
        var component = CreateComponent<PartyTimeRemovedListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemovePartyTimeRemovedListener() {
        RemoveComponent(GameComponentsLookup.PartyTimeRemovedListener);
    }

    /// <summary>
    /// The method appends to the current or a new list and writes it back through Replace, so it
    /// works on an entity with or without the component.
    /// </summary>
    public void AddPartyTimeRemovedListener(IPartyTimeRemovedListener value) {
        var list = hasPartyTimeRemovedListener
                ? partyTimeRemovedListener.value
                : new System.Collections.Generic.List<IPartyTimeRemovedListener>();
        list.Add(value);
        ReplacePartyTimeRemovedListener(list);
    }

    /// <summary>
    /// The component must be present. Removing the last listener with the default argument removes
    /// the component, while false keeps an empty list.
    /// </summary>
    public void RemovePartyTimeRemovedListener(IPartyTimeRemovedListener value, bool removeComponentWhenEmpty = true) {
        var list = partyTimeRemovedListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePartyTimeRemovedListener();
        } else {
            ReplacePartyTimeRemovedListener(list);
        }
    }

    /// <summary>
    /// isPartyTimeTile is a flag toggle. It is independent of isPartyTime and of the
    /// PartyTimeTileListener component below.
    /// </summary>
    public bool isPartyTimeTile {
        get { return HasComponent(GameComponentsLookup.PartyTimeTile); }
        set {
            if (value != isPartyTimeTile) {
                var index = GameComponentsLookup.PartyTimeTile;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : partyTimeTileComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// This holds the IPartyTimeTileListener list for this entity.
    /// </summary>
    public PartyTimeTileListenerComponent partyTimeTileListener { get { return (PartyTimeTileListenerComponent)GetComponent(GameComponentsLookup.PartyTimeTileListener); } }
    public bool hasPartyTimeTileListener { get { return HasComponent(GameComponentsLookup.PartyTimeTileListener); } }

    /// <summary>
    /// The caller's list is stored as it is, so the caller and the component share one list object.
    /// </summary>
    public void AddPartyTimeTileListener(System.Collections.Generic.List<IPartyTimeTileListener> newValue) {
        var componentIndex = GameComponentsLookup.PartyTimeTileListener;
        var component = CreateComponent<PartyTimeTileListenerComponent>(componentIndex);
        component.value = newValue;
        AddComponent(componentIndex, component);
    }

    public void ReplacePartyTimeTileListener(System.Collections.Generic.List<IPartyTimeTileListener> newValue) {
        var componentIndex = GameComponentsLookup.PartyTimeTileListener;
        var component = CreateComponent<PartyTimeTileListenerComponent>(componentIndex);
        component.value = newValue;
        ReplaceComponent(componentIndex, component);
    }

    public void RemovePartyTimeTileListener() {
        RemoveComponent(GameComponentsLookup.PartyTimeTileListener);
    }

    /// <summary>
    /// The method reuses the existing list when hasPartyTimeTileListener is true and otherwise
    /// starts an empty one. It appends the listener, keeping duplicates, and writes back through
    /// ReplacePartyTimeTileListener, which attaches the component when it was absent.
    /// </summary>
    public void AddPartyTimeTileListener(IPartyTimeTileListener value) {
        var list = hasPartyTimeTileListener
                ? partyTimeTileListener.value
                : new System.Collections.Generic.List<IPartyTimeTileListener>();
        list.Add(value);
        ReplacePartyTimeTileListener(list);
    }
}
