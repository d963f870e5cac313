public sealed partial class GameMatcher {

    /// <summary>
    /// Getter builds a matcher on first use and then hands back the stored one. It matches any
    /// entity that has the component at index GameComponentsLookup.Acceleration, whatever else the
    /// entity carries. No AnyOf or NoneOf part is added, so nothing is excluded.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Acceleration {
        get {
            // A null field means the matcher has not been built yet. After the first call assigns
            // it, later calls skip straight to the return and allocate nothing.
            if (_matcherAcceleration == null) {
                // AllOf returns an interface type. The cast to the concrete Matcher<GameEntity> is
                // needed to reach componentNames, and it would throw InvalidCastException if AllOf
                // ever returned a different implementation.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Acceleration);
                // Gives the matcher the lookup's name table so its text form can show component
                // names instead of bare index numbers. Only the array reference is assigned, so
                // every matcher in this class points at the same array.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // Stored only after the names are set, so the cached matcher is complete whenever
                // a caller reads it from this field.
                _matcherAcceleration = matcher;
            }

            return _matcherAcceleration;
        }
    }

    /// <summary>
    /// Matches any entity that carries the ActionApplied component index. The matcher is built
    /// once, named with the shared lookup table and then reused on every call.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ActionApplied {
        get {
            if (_matcherActionApplied == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ActionApplied);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherActionApplied = matcher;
            }

            return _matcherActionApplied;
        }
    }

    /// <summary>
    /// Single-index AllOf matcher on GameComponentsLookup.Activated. Because it is single-index, it
    /// can be passed to Matcher.AllOf together with other matchers from this class to build a
    /// combined condition.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Activated {
        get {
            if (_matcherActivated == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Activated);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherActivated = matcher;
            }

            return _matcherActivated;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Active alone. An entity that also holds ActiveListener or
    /// ActiveRemovedListener still matches here, since AllOf only requires the listed index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Active {
        get {
            if (_matcherActive == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Active);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherActive = matcher;
            }

            return _matcherActive;
        }
    }

    /// <summary>
    /// Keys on the ActiveListener index, not on Active. An entity with Active but no ActiveListener
    /// component does not match this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ActiveListener {
        get {
            if (_matcherActiveListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ActiveListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherActiveListener = matcher;
            }

            return _matcherActiveListener;
        }
    }

    /// <summary>
    /// Matches entities holding the ActiveRemovedListener index. It is a separate cached matcher
    /// from ActiveListener, so an entity carrying both components satisfies both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ActiveRemovedListener {
        get {
            if (_matcherActiveRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ActiveRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherActiveRemovedListener = matcher;
            }

            return _matcherActiveRemovedListener;
        }
    }

    /// <summary>
    /// Lazily built AllOf matcher over GameComponentsLookup.AddMovesTile. Repeated reads return the
    /// stored field rather than a new matcher object.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AddMovesTile {
        get {
            if (_matcherAddMovesTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AddMovesTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAddMovesTile = matcher;
            }

            return _matcherAddMovesTile;
        }
    }

    /// <summary>
    /// Matches on the AICellVisited index only. Component values play no part; presence of the
    /// component is the whole test.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AICellVisited {
        get {
            if (_matcherAICellVisited == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AICellVisited);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAICellVisited = matcher;
            }

            return _matcherAICellVisited;
        }
    }

    /// <summary>
    /// Cached single-component matcher for GameComponentsLookup.AICleanCells. It follows the same
    /// build, name and store order as the getters above it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AICleanCells {
        get {
            if (_matcherAICleanCells == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AICleanCells);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAICleanCells = matcher;
            }

            return _matcherAICleanCells;
        }
    }

    /// <summary>
    /// Matches entities having the AIMatcherCell component index. The matcher is created on the
    /// first read of this property, not when the class loads.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AIMatcherCell {
        get {
            if (_matcherAIMatcherCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AIMatcherCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAIMatcherCell = matcher;
            }

            return _matcherAIMatcherCell;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Aim. It is independent of the AimHelper, Aiming and AimSections
    /// matchers below; each checks only its own index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Aim {
        get {
            if (_matcherAim == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Aim);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAim = matcher;
            }

            return _matcherAim;
        }
    }

    /// <summary>
    /// Single-index matcher on AimHelper. An entity lacking this component is rejected even if it
    /// holds Aim.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AimHelper {
        get {
            if (_matcherAimHelper == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AimHelper);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAimHelper = matcher;
            }

            return _matcherAimHelper;
        }
    }

    /// <summary>
    /// Matches on the Aiming index. Once built, the same instance is returned on each call.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Aiming {
        get {
            if (_matcherAiming == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Aiming);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAiming = matcher;
            }

            return _matcherAiming;
        }
    }

    /// <summary>
    /// AllOf matcher for GameComponentsLookup.AimSections, named through the shared componentNames
    /// array.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AimSections {
        get {
            if (_matcherAimSections == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AimSections);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAimSections = matcher;
            }

            return _matcherAimSections;
        }
    }

    /// <summary>
    /// Matches entities that carry the AISimulatedMimeticColors component index, with no further
    /// condition on other components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AISimulatedMimeticColors {
        get {
            if (_matcherAISimulatedMimeticColors == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AISimulatedMimeticColors);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAISimulatedMimeticColors = matcher;
            }

            return _matcherAISimulatedMimeticColors;
        }
    }

    /// <summary>
    /// Keys on AITileIsolatedMatched only. An entity that also has AITileMatched or
    /// AITileNearbyMatched still matches, because no index is excluded.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AITileIsolatedMatched {
        get {
            if (_matcherAITileIsolatedMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AITileIsolatedMatched);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAITileIsolatedMatched = matcher;
            }

            return _matcherAITileIsolatedMatched;
        }
    }

    /// <summary>
    /// Cached matcher for the AITileMatched index. It does not include the Isolated or Nearby
    /// variants; those have their own getters.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AITileMatched {
        get {
            if (_matcherAITileMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AITileMatched);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAITileMatched = matcher;
            }

            return _matcherAITileMatched;
        }
    }

    /// <summary>
    /// Matches the AITileNearbyMatched component index. It is built once on first access and reused
    /// afterwards.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AITileNearbyMatched {
        get {
            if (_matcherAITileNearbyMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AITileNearbyMatched);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAITileNearbyMatched = matcher;
            }

            return _matcherAITileNearbyMatched;
        }
    }

    /// <summary>
    /// Single-index AllOf matcher on GameComponentsLookup.AITileVisited, separate from the
    /// AICellVisited matcher above.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AITileVisited {
        get {
            if (_matcherAITileVisited == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AITileVisited);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAITileVisited = matcher;
            }

            return _matcherAITileVisited;
        }
    }

    /// <summary>
    /// Matches any entity holding the AlmostThereShowed component index. The field check keeps
    /// construction to the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AlmostThereShowed {
        get {
            if (_matcherAlmostThereShowed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AlmostThereShowed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAlmostThereShowed = matcher;
            }

            return _matcherAlmostThereShowed;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Amount. The AmountListener index is not required, so entities
    /// without a listener still match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Amount {
        get {
            if (_matcherAmount == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Amount);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAmount = matcher;
            }

            return _matcherAmount;
        }
    }

    /// <summary>
    /// Keys on the AmountListener index rather than Amount. It selects entities that carry the
    /// listener component, whether or not they also have Amount.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AmountListener {
        get {
            if (_matcherAmountListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AmountListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAmountListener = matcher;
            }

            return _matcherAmountListener;
        }
    }

    /// <summary>
    /// Cached AllOf matcher for the AnalyticsService index, presence-only like the rest.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AnalyticsService {
        get {
            if (_matcherAnalyticsService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AnalyticsService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnalyticsService = matcher;
            }

            return _matcherAnalyticsService;
        }
    }

    /// <summary>
    /// Matches entities with the Animation component index. It is distinct from the Animator
    /// matcher that follows.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Animation {
        get {
            if (_matcherAnimation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Animation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnimation = matcher;
            }

            return _matcherAnimation;
        }
    }

    /// <summary>
    /// Single-index matcher on GameComponentsLookup.Animator, created lazily and returned from the
    /// field thereafter.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Animator {
        get {
            if (_matcherAnimator == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Animator);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAnimator = matcher;
            }

            return _matcherAnimator;
        }
    }

    /// <summary>
    /// Matches on the ApplicationService index. The componentNames assignment affects only how the
    /// matcher prints, not which entities match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ApplicationService {
        get {
            if (_matcherApplicationService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ApplicationService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherApplicationService = matcher;
            }

            return _matcherApplicationService;
        }
    }

    /// <summary>
    /// AllOf matcher over ApplyButterflyBooster. Each of the Apply getters keys on its own index,
    /// so an entity needs the specific one to match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ApplyButterflyBooster {
        get {
            if (_matcherApplyButterflyBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ApplyButterflyBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherApplyButterflyBooster = matcher;
            }

            return _matcherApplyButterflyBooster;
        }
    }

    /// <summary>
    /// Matches entities holding the ApplyExplosiveBooster component index, independent of the other
    /// Apply matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ApplyExplosiveBooster {
        get {
            if (_matcherApplyExplosiveBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ApplyExplosiveBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherApplyExplosiveBooster = matcher;
            }

            return _matcherApplyExplosiveBooster;
        }
    }

    /// <summary>
    /// Cached matcher for GameComponentsLookup.ApplyMovesBooster, built on first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ApplyMovesBooster {
        get {
            if (_matcherApplyMovesBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ApplyMovesBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherApplyMovesBooster = matcher;
            }

            return _matcherApplyMovesBooster;
        }
    }

    /// <summary>
    /// Matches on the ApplySpecialActions index alone. No ordering or count of components is
    /// checked, only presence.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ApplySpecialActions {
        get {
            if (_matcherApplySpecialActions == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ApplySpecialActions);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherApplySpecialActions = matcher;
            }

            return _matcherApplySpecialActions;
        }
    }

    /// <summary>
    /// Single-index AllOf matcher for the Asset component. The same instance is reused once the
    /// field is set.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Asset);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Attached. It does not require AttachedTile; that index has its
    /// own matcher below.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Attached {
        get {
            if (_matcherAttached == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Attached);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAttached = matcher;
            }

            return _matcherAttached;
        }
    }

    /// <summary>
    /// Matches entities with the AttachedTile component index, whether or not Attached is also
    /// present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AttachedTile {
        get {
            if (_matcherAttachedTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AttachedTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAttachedTile = matcher;
            }

            return _matcherAttachedTile;
        }
    }

    /// <summary>
    /// Keys on the BigMatch index. Entities need not carry BigMatchListener to match here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BigMatch {
        get {
            if (_matcherBigMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BigMatch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBigMatch = matcher;
            }

            return _matcherBigMatch;
        }
    }

    /// <summary>
    /// Keys on the BigMatchListener index, not on BigMatch itself. It is built and cached
    /// separately from the BigMatch matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BigMatchListener {
        get {
            if (_matcherBigMatchListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BigMatchListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBigMatchListener = matcher;
            }

            return _matcherBigMatchListener;
        }
    }

    /// <summary>
    /// AllOf matcher over GameComponentsLookup.BlockerLayer, named via the shared lookup table.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BlockerLayer {
        get {
            if (_matcherBlockerLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BlockerLayer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBlockerLayer = matcher;
            }

            return _matcherBlockerLayer;
        }
    }

    /// <summary>
    /// Matches entities carrying the BlockerTile component index. It is separate from BlockerLayer;
    /// an entity with both satisfies both matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BlockerTile {
        get {
            if (_matcherBlockerTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BlockerTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBlockerTile = matcher;
            }

            return _matcherBlockerTile;
        }
    }

    /// <summary>
    /// Cached single-index matcher for BoardAccelerate. Construction happens once, on first access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardAccelerate {
        get {
            if (_matcherBoardAccelerate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardAccelerate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardAccelerate = matcher;
            }

            return _matcherBoardAccelerate;
        }
    }

    /// <summary>
    /// Matches on the BoardActivate index with no excluded components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardActivate {
        get {
            if (_matcherBoardActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardActivate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardActivate = matcher;
            }

            return _matcherBoardActivate;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Board. Other Board-prefixed components are different indices
    /// and are neither required nor excluded by this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Board {
        get {
            if (_matcherBoard == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Board);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoard = matcher;
            }

            return _matcherBoard;
        }
    }

    /// <summary>
    /// Matches entities that hold the BoardDestroy component index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardDestroy {
        get {
            if (_matcherBoardDestroy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardDestroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardDestroy = matcher;
            }

            return _matcherBoardDestroy;
        }
    }

    /// <summary>
    /// Single-index matcher on BoardElement. Its Listener and RemovedListener counterparts below
    /// test different indices.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardElement {
        get {
            if (_matcherBoardElement == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardElement);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardElement = matcher;
            }

            return _matcherBoardElement;
        }
    }

    /// <summary>
    /// Keys on BoardElementListener, not BoardElement. An entity with only BoardElement does not
    /// match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardElementListener {
        get {
            if (_matcherBoardElementListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardElementListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardElementListener = matcher;
            }

            return _matcherBoardElementListener;
        }
    }

    /// <summary>
    /// Matches on BoardElementRemovedListener. Entities carrying both listener components match
    /// this and the BoardElementListener matcher alike.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardElementRemovedListener {
        get {
            if (_matcherBoardElementRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardElementRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardElementRemovedListener = matcher;
            }

            return _matcherBoardElementRemovedListener;
        }
    }

    /// <summary>
    /// AllOf matcher for the BoardFill index. It does not require or exclude BoardFillFinish.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardFill {
        get {
            if (_matcherBoardFill == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardFill);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardFill = matcher;
            }

            return _matcherBoardFill;
        }
    }

    /// <summary>
    /// Matches entities holding BoardFillFinish. It is cached separately from BoardFill, so each
    /// can be used on its own or combined through Matcher.AllOf.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardFillFinish {
        get {
            if (_matcherBoardFillFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardFillFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardFillFinish = matcher;
            }

            return _matcherBoardFillFinish;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.BoardId. Presence is tested, not the identifier value held in
    /// the component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardId {
        get {
            if (_matcherBoardId == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardId);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardId = matcher;
            }

            return _matcherBoardId;
        }
    }

    /// <summary>
    /// Lazily built matcher on the BoardInitialize index, reused from the field after the first
    /// call.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardInitialize {
        get {
            if (_matcherBoardInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardInitialize);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardInitialize = matcher;
            }

            return _matcherBoardInitialize;
        }
    }

    /// <summary>
    /// Matches entities carrying the BoardMove component index, independent of BoardMoveFinish.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardMove {
        get {
            if (_matcherBoardMove == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardMove);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardMove = matcher;
            }

            return _matcherBoardMove;
        }
    }

    /// <summary>
    /// Single-index matcher on BoardMoveFinish. An entity with both BoardMove and BoardMoveFinish
    /// matches this and the BoardMove matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardMoveFinish {
        get {
            if (_matcherBoardMoveFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardMoveFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardMoveFinish = matcher;
            }

            return _matcherBoardMoveFinish;
        }
    }

    /// <summary>
    /// Keys on BoardPosition. The position value itself is not compared; any entity with the
    /// component matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardPosition {
        get {
            if (_matcherBoardPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardPosition = matcher;
            }

            return _matcherBoardPosition;
        }
    }

    /// <summary>
    /// Cached AllOf matcher for the BoardService index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardService {
        get {
            if (_matcherBoardService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardService = matcher;
            }

            return _matcherBoardService;
        }
    }

    /// <summary>
    /// Matches on GameComponentsLookup.BoardSpawnSetting, built once and then returned as stored.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardSpawnSetting {
        get {
            if (_matcherBoardSpawnSetting == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardSpawnSetting);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardSpawnSetting = matcher;
            }

            return _matcherBoardSpawnSetting;
        }
    }

    /// <summary>
    /// Keys on BoardSwitch only. The three BoardSwitch-prefixed getters after it each test a
    /// different index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardSwitch {
        get {
            if (_matcherBoardSwitch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardSwitch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardSwitch = matcher;
            }

            return _matcherBoardSwitch;
        }
    }

    /// <summary>
    /// Matches entities holding BoardSwitchFinish, with no requirement that BoardSwitch also be
    /// present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardSwitchFinish {
        get {
            if (_matcherBoardSwitchFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardSwitchFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardSwitchFinish = matcher;
            }

            return _matcherBoardSwitchFinish;
        }
    }

    /// <summary>
    /// Single-index matcher on BoardSwitchMove, separate from BoardMove and from BoardSwitch.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardSwitchMove {
        get {
            if (_matcherBoardSwitchMove == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardSwitchMove);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardSwitchMove = matcher;
            }

            return _matcherBoardSwitchMove;
        }
    }

    /// <summary>
    /// Matches on the BoardSwitchMoveFinish index. It follows the same null check, cast, naming and
    /// store sequence as every getter here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoardSwitchMoveFinish {
        get {
            if (_matcherBoardSwitchMoveFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoardSwitchMoveFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoardSwitchMoveFinish = matcher;
            }

            return _matcherBoardSwitchMoveFinish;
        }
    }

    /// <summary>
    /// AllOf matcher for BoosterButterflyCell. It is distinct from ApplyButterflyBooster and
    /// ButterflyTile, which key on other indices.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoosterButterflyCell {
        get {
            if (_matcherBoosterButterflyCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoosterButterflyCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoosterButterflyCell = matcher;
            }

            return _matcherBoosterButterflyCell;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.Booster. Entities with a more specific Booster-prefixed
    /// component but not this one do not match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Booster {
        get {
            if (_matcherBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Booster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBooster = matcher;
            }

            return _matcherBooster;
        }
    }

    /// <summary>
    /// Matches entities carrying the BoosterExplosiveCell component index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoosterExplosiveCell {
        get {
            if (_matcherBoosterExplosiveCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoosterExplosiveCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoosterExplosiveCell = matcher;
            }

            return _matcherBoosterExplosiveCell;
        }
    }

    /// <summary>
    /// Cached single-index matcher on BoostersShow, created on first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoostersShow {
        get {
            if (_matcherBoostersShow == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoostersShow);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoostersShow = matcher;
            }

            return _matcherBoostersShow;
        }
    }

    /// <summary>
    /// Matches on the BoosterTile index alone, regardless of whether Booster is also present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoosterTile {
        get {
            if (_matcherBoosterTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoosterTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoosterTile = matcher;
            }

            return _matcherBoosterTile;
        }
    }

    /// <summary>
    /// Keys on GameComponentsLookup.BottomBound. It is built lazily and stored in its own field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BottomBound {
        get {
            if (_matcherBottomBound == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BottomBound);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBottomBound = matcher;
            }

            return _matcherBottomBound;
        }
    }

    /// <summary>
    /// Matches entities holding the BoundsInitialize component index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoundsInitialize {
        get {
            if (_matcherBoundsInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoundsInitialize);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoundsInitialize = matcher;
            }

            return _matcherBoundsInitialize;
        }
    }

    /// <summary>
    /// Single-index AllOf matcher for ButterflyTarget, independent of the ButterflyTile matcher
    /// below.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ButterflyTarget {
        get {
            if (_matcherButterflyTarget == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ButterflyTarget);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherButterflyTarget = matcher;
            }

            return _matcherButterflyTarget;
        }
    }

    /// <summary>
    /// Matches on the ButterflyTile index. Once the field is set, the getter returns it without
    /// rebuilding.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ButterflyTile {
        get {
            if (_matcherButterflyTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ButterflyTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherButterflyTile = matcher;
            }

            return _matcherButterflyTile;
        }
    }

    /// <summary>
    /// Keys on CameraAdjust. It neither requires nor excludes the Camera component, which has its
    /// own matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraAdjust {
        get {
            if (_matcherCameraAdjust == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraAdjust);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraAdjust = matcher;
            }

            return _matcherCameraAdjust;
        }
    }

    /// <summary>
    /// Matches any entity that has the Camera component index, whatever camera-related components
    /// accompany it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Camera {
        get {
            if (_matcherCamera == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Camera);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCamera = matcher;
            }

            return _matcherCamera;
        }
    }

    /// <summary>
    /// Cached matcher on GameComponentsLookup.CameraInitialize, separate from Camera and
    /// CameraMove.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraInitialize {
        get {
            if (_matcherCameraInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraInitialize);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraInitialize = matcher;
            }

            return _matcherCameraInitialize;
        }
    }

    /// <summary>
    /// Matches entities carrying the CameraMove component index. Like every getter in this class,
    /// it names the matcher from the shared lookup array before caching it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraMove {
        get {
            if (_matcherCameraMove == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraMove);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraMove = matcher;
            }

            return _matcherCameraMove;
        }
    }
}
