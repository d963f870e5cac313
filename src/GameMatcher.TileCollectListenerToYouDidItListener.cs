/*
 * Provides GameEntity matchers for an Entitas game context. Four pass-through helpers build all-of
 * and any-of matchers from component indices or from other matchers. Each static property returns
 * a matcher that requires just one component. On first read, a property builds its matcher from
 * the component's index in GameComponentsLookup and attaches the shared name array so the matcher
 * can print component names. It then stores the matcher in its own static field and returns that
 * same instance on every later read. Callers pass these matchers to group queries or combine
 * several through the helpers, and no call order is needed because every property sets itself up.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed partial class GameMatcher {

    /// <summary>
    /// Forwards to the library, and the resulting matcher accepts an entity only if it has every
    /// listed component index. For example, (int)GameComponentsLookup.Tile and
    /// (int)GameComponentsLookup.View together match an entity that carries both, while an entity
    /// with only Tile is rejected. The result is not cached and gets no component names here,
    /// unlike the single-component properties below, so each call allocates a new matcher.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Takes matchers instead of raw ints, so the cached single-component properties can be
    /// combined directly. For example, AllOf(GameMatcher.Tile, GameMatcher.TileDamage) keeps only
    /// entities that hold Tile and also hold TileDamage. The library turns the given matchers into
    /// one all-of requirement, and the result is rebuilt on every call, so keep it if it is needed
    /// often.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Any-of version of the index overload: an entity passes when it has at least one listed
    /// index. With (int)GameComponentsLookup.TileDestroy and (int)GameComponentsLookup.TileDetach,
    /// an entity holding only TileDetach matches, and one holding neither does not. Like the other
    /// helpers, it caches nothing and names nothing.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Any-of version that takes matchers. For example, AnyOf(GameMatcher.Velocity,
    /// GameMatcher.TileFollowPath) selects entities carrying Velocity, TileFollowPath or both. Each
    /// call allocates a new matcher, so code that queries every frame should hold on to the result
    /// rather than call this repeatedly.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }

    /// <summary>
    /// Returns the matcher for entities holding TileCollectListener and builds it lazily. Every
    /// property below repeats this exact shape, each with its own backing field and its own lookup
    /// index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCollectListener {
        get {
            // The field stays null until the first read, so a matcher is only set up for
            // components that some code actually queries. After that this test is false, and the
            // getter just returns the stored instance.
            if (_matcherTileCollectListener == null) {
                // The cast is needed because the library's AllOf returns an interface, while
                // componentNames is only reachable on the concrete Matcher<GameEntity> class. The
                // lookup value is cast to int because the library takes component indices as ints.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCollectListener);
                // Assigning the array stores a reference, not a copy, so every matcher here shares
                // the one GameComponentsLookup.componentNames array. The names only change how the
                // matcher describes itself, such as in its text form, and never change which
                // entities it accepts.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The names are attached before the matcher is published to the field, so any
                // caller that sees a cached matcher also sees its names.
                _matcherTileCollectListener = matcher;
            }
    
            // Repeated reads return one shared instance, so group queries and comparisons keep
            // getting the same object instead of a fresh allocation each time.
            return _matcherTileCollectListener;
        }
    }

    /// <summary>
    /// Follows the same single-index pattern. Each getter must test, write and return the one field
    /// that matches its own name and its lookup entry. A block with one of those three left
    /// pointing at another component would silently hand back the wrong matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCollectorData {
        get {
            if (_matcherTileCollectorData == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCollectorData);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCollectorData = matcher;
            }
    
            return _matcherTileCollectorData;
        }
    }

    /// <summary>
    /// Combine this with TileCollectorZoneShow through AllOf(matchers) to select entities that have
    /// both components. On its own, this matcher ignores whether the other component is present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCollectorZoneData {
        get {
            if (_matcherTileCollectorZoneData == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCollectorZoneData);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCollectorZoneData = matcher;
            }
    
            return _matcherTileCollectorZoneData;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileCollectorZoneShow {
        get {
            if (_matcherTileCollectorZoneShow == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCollectorZoneShow);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCollectorZoneShow = matcher;
            }
    
            return _matcherTileCollectorZoneShow;
        }
    }

    /// <summary>
    /// A single-component matcher is an all-of test over one index, so other components on the
    /// entity, listener or not, have no effect on whether it matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCollectorZoneShowListener {
        get {
            if (_matcherTileCollectorZoneShowListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCollectorZoneShowListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCollectorZoneShowListener = matcher;
            }
    
            return _matcherTileCollectorZoneShowListener;
        }
    }

    /// <summary>
    /// Often used as the base of a combination, as in AllOf(Tile, TileLayer). Alone, it matches
    /// every entity that has the Tile component, whatever else that entity holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Tile {
        get {
            if (_matcherTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.Tile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTile = matcher;
            }
    
            return _matcherTile;
        }
    }

    /// <summary>
    /// Each TileCreateBy* matcher tests a single index. To react to several creation sources at
    /// once, pass them to AnyOf(matchers): AnyOf(TileCreateByBooster, TileCreateByCell) matches an
    /// entity holding either one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCreateByBooster {
        get {
            if (_matcherTileCreateByBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCreateByBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCreateByBooster = matcher;
            }
    
            return _matcherTileCreateByBooster;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileCreateByCell {
        get {
            if (_matcherTileCreateByCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCreateByCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCreateByCell = matcher;
            }
    
            return _matcherTileCreateByCell;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileCreateByPartyTime {
        get {
            if (_matcherTileCreateByPartyTime == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCreateByPartyTime);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCreateByPartyTime = matcher;
            }
    
            return _matcherTileCreateByPartyTime;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileCreateByShooter {
        get {
            if (_matcherTileCreateByShooter == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileCreateByShooter);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCreateByShooter = matcher;
            }
    
            return _matcherTileCreateByShooter;
        }
    }

    /// <summary>
    /// Nothing here ever clears a cached field, so a matcher built on its first read lives for the
    /// rest of the process and is never rebuilt.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileDamage {
        get {
            if (_matcherTileDamage == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDamage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDamage = matcher;
            }
    
            return _matcherTileDamage;
        }
    }

    /// <summary>
    /// The property's return type is the plain matcher interface, so narrowing it further, such as
    /// adding exclusions, has to go through the AllOf or AnyOf helpers above rather than through
    /// this instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileDestroy {
        get {
            if (_matcherTileDestroy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDestroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDestroy = matcher;
            }
    
            return _matcherTileDestroy;
        }
    }

    /// <summary>
    /// Listener entries are built exactly like data components, and only the lookup index differs.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileDestroyListener {
        get {
            if (_matcherTileDestroyListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDestroyListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDestroyListener = matcher;
            }
    
            return _matcherTileDestroyListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileDetach {
        get {
            if (_matcherTileDetach == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDetach);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDetach = matcher;
            }
    
            return _matcherTileDetach;
        }
    }

    /// <summary>
    /// Calling this matcher's Matches on an entity checks only whether the entity holds the
    /// TileDirectionalDirection index. The related TileDirectionalSpecialActions below is a
    /// separate index with its own matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileDirectionalDirection {
        get {
            if (_matcherTileDirectionalDirection == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDirectionalDirection);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDirectionalDirection = matcher;
            }
    
            return _matcherTileDirectionalDirection;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileDirectionalSpecialActions {
        get {
            if (_matcherTileDirectionalSpecialActions == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileDirectionalSpecialActions);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileDirectionalSpecialActions = matcher;
            }
    
            return _matcherTileDirectionalSpecialActions;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileEffectDestiny {
        get {
            if (_matcherTileEffectDestiny == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileEffectDestiny);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileEffectDestiny = matcher;
            }
    
            return _matcherTileEffectDestiny;
        }
    }

    /// <summary>
    /// Pairs naturally with TileFollowPathFinish below. AllOf(TileFollowPath, TileFollowPathFinish)
    /// selects entities holding both at once, while AnyOf of the same two selects those holding
    /// either.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileFollowPath {
        get {
            if (_matcherTileFollowPath == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileFollowPath);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileFollowPath = matcher;
            }
    
            return _matcherTileFollowPath;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileFollowPathFinish {
        get {
            if (_matcherTileFollowPathFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileFollowPathFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileFollowPathFinish = matcher;
            }
    
            return _matcherTileFollowPathFinish;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileIsolatedMatched {
        get {
            if (_matcherTileIsolatedMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileIsolatedMatched);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileIsolatedMatched = matcher;
            }
    
            return _matcherTileIsolatedMatched;
        }
    }

    /// <summary>
    /// TileLayer and TileLayerList are separate indices, so an entity holding only TileLayerList
    /// does not satisfy this matcher, and the reverse holds for the next property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileLayer {
        get {
            if (_matcherTileLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileLayer);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileLayer = matcher;
            }
    
            return _matcherTileLayer;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileLayerList {
        get {
            if (_matcherTileLayerList == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileLayerList);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileLayerList = matcher;
            }
    
            return _matcherTileLayerList;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileMatch {
        get {
            if (_matcherTileMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileMatch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileMatch = matcher;
            }
    
            return _matcherTileMatch;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileMoreLessSpecialActions {
        get {
            if (_matcherTileMoreLessSpecialActions == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileMoreLessSpecialActions);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileMoreLessSpecialActions = matcher;
            }
    
            return _matcherTileMoreLessSpecialActions;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileMoveFinish {
        get {
            if (_matcherTileMoveFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileMoveFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileMoveFinish = matcher;
            }
    
            return _matcherTileMoveFinish;
        }
    }

    /// <summary>
    /// This is a different index from TileMoveToPosition below. An entity carrying only one of the
    /// two components is matched by just one of the two matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileMoveToBoardPosition {
        get {
            if (_matcherTileMoveToBoardPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileMoveToBoardPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileMoveToBoardPosition = matcher;
            }
    
            return _matcherTileMoveToBoardPosition;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileMoveToPosition {
        get {
            if (_matcherTileMoveToPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileMoveToPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileMoveToPosition = matcher;
            }
    
            return _matcherTileMoveToPosition;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileScore {
        get {
            if (_matcherTileScore == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TileScore);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileScore = matcher;
            }
    
            return _matcherTileScore;
        }
    }

    /// <summary>
    /// Non-tile entries use the identical lazy build, since the getter never looks at what a
    /// component holds, only at its index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TimeService {
        get {
            if (_matcherTimeService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TimeService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTimeService = matcher;
            }
    
            return _matcherTimeService;
        }
    }

    public static Entitas.IMatcher<GameEntity> TopBound {
        get {
            if (_matcherTopBound == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.TopBound);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTopBound = matcher;
            }
    
            return _matcherTopBound;
        }
    }

    /// <summary>
    /// Can be combined with other components, as in AllOf(GameMatcher.Velocity, GameMatcher.View),
    /// which selects only entities that carry both.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Velocity {
        get {
            if (_matcherVelocity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.Velocity);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVelocity = matcher;
            }
    
            return _matcherVelocity;
        }
    }

    public static Entitas.IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }
    
            return _matcherView;
        }
    }

    public static Entitas.IMatcher<GameEntity> ViewService {
        get {
            if (_matcherViewService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.ViewService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherViewService = matcher;
            }
    
            return _matcherViewService;
        }
    }

    /// <summary>
    /// Visible and Visited are unrelated indices despite their similar names. Picking the wrong
    /// property yields a matcher on the other component with no error at build time.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Visible {
        get {
            if (_matcherVisible == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.Visible);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVisible = matcher;
            }
    
            return _matcherVisible;
        }
    }

    public static Entitas.IMatcher<GameEntity> Visited {
        get {
            if (_matcherVisited == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.Visited);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherVisited = matcher;
            }
    
            return _matcherVisited;
        }
    }

    /// <summary>
    /// Like the rest, this matcher is created at most once through the null check, and then every
    /// caller shares the same instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WaitingForDelayedMatch {
        get {
            if (_matcherWaitingForDelayedMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WaitingForDelayedMatch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWaitingForDelayedMatch = matcher;
            }
    
            return _matcherWaitingForDelayedMatch;
        }
    }

    /// <summary>
    /// The WinCondition* properties from here on are independent matchers. To watch several of them
    /// together, such as WinConditionActivate and WinConditionDeactivate, combine them through
    /// AnyOf(matchers).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WinConditionActivate {
        get {
            if (_matcherWinConditionActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionActivate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionActivate = matcher;
            }
    
            return _matcherWinConditionActivate;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionCell {
        get {
            if (_matcherWinConditionCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionCell = matcher;
            }
    
            return _matcherWinConditionCell;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionCellListener {
        get {
            if (_matcherWinConditionCellListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionCellListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionCellListener = matcher;
            }
    
            return _matcherWinConditionCellListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionCellRemovedListener {
        get {
            if (_matcherWinConditionCellRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionCellRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionCellRemovedListener = matcher;
            }
    
            return _matcherWinConditionCellRemovedListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionComplete {
        get {
            if (_matcherWinConditionComplete == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionComplete);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionComplete = matcher;
            }
    
            return _matcherWinConditionComplete;
        }
    }

    /// <summary>
    /// Requires only the WinCondition index itself. An entity holding WinConditionCell or another
    /// WinCondition* component but not WinCondition does not match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WinCondition {
        get {
            if (_matcherWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinCondition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinCondition = matcher;
            }
    
            return _matcherWinCondition;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionCreate {
        get {
            if (_matcherWinConditionCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionCreate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionCreate = matcher;
            }
    
            return _matcherWinConditionCreate;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionDeactivate {
        get {
            if (_matcherWinConditionDeactivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionDeactivate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionDeactivate = matcher;
            }
    
            return _matcherWinConditionDeactivate;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionEffect {
        get {
            if (_matcherWinConditionEffect == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionEffect);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionEffect = matcher;
            }
    
            return _matcherWinConditionEffect;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionEffectConfig {
        get {
            if (_matcherWinConditionEffectConfig == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionEffectConfig);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionEffectConfig = matcher;
            }
    
            return _matcherWinConditionEffectConfig;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionFinish {
        get {
            if (_matcherWinConditionFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionFinish);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionFinish = matcher;
            }
    
            return _matcherWinConditionFinish;
        }
    }

    public static Entitas.IMatcher<GameEntity> WinConditionUpdate {
        get {
            if (_matcherWinConditionUpdate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionUpdate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionUpdate = matcher;
            }
    
            return _matcherWinConditionUpdate;
        }
    }

    /// <summary>
    /// Listener entries for win conditions behave the same way: one index, one cached instance and
    /// the shared name array.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WinConditionUpdateListener {
        get {
            if (_matcherWinConditionUpdateListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.WinConditionUpdateListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherWinConditionUpdateListener = matcher;
            }
    
            return _matcherWinConditionUpdateListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> YouDidIt {
        get {
            if (_matcherYouDidIt == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.YouDidIt);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherYouDidIt = matcher;
            }
    
            return _matcherYouDidIt;
        }
    }

    /// <summary>
    /// This is the last cached matcher. A new component needs a property of this same shape, plus a
    /// static field that starts at null by default, so that the first read builds the matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> YouDidItListener {
        get {
            if (_matcherYouDidItListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf((int)GameComponentsLookup.YouDidItListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherYouDidItListener = matcher;
            }
    
            return _matcherYouDidItListener;
        }
    }
}
