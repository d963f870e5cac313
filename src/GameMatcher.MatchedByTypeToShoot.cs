public sealed partial class GameMatcher {

    /// <summary>
    /// Builds and caches a matcher on first read. It accepts an entity only when the entity holds
    /// the component at index 200. Every later read returns the stored instance instead of building
    /// another.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByType {
        get {
            // The null test is the only trigger for building. Nothing in this class sets the field
            // back to null, so each matcher is built at most once per field when read from a
            // single thread.
            if (_matcherMatchedByType == null) {
                // AllOf returns an interface type, so the cast to the concrete Matcher class is
                // needed to reach the settable componentNames member. With one index, an entity
                // matches exactly when it has that one component.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(200);
                // Attaching the shared name table lets the matcher print readable component names
                // instead of bare indices, for example when it shows up in debug output or group
                // descriptions.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is assigned only after the names are attached, so a later read never
                // gets a matcher that lacks its name table.
                _matcherMatchedByType = matcher;
            }

            // Returning the same instance each time lets code that keys groups or collectors on a
            // matcher reuse one object rather than building equal copies.
            return _matcherMatchedByType;
        }
    }

    /// <summary>
    /// Same pattern for index 201, the value right after MatchedByType. These indices must agree
    /// with positions in the component name table, or printed names will label the wrong component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Matched {
        get {
            if (_matcherMatched == null) {
                // Index 201 differs from MatchedListener's 363, so an entity holding only one of
                // these two components passes only one of the two matchers.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(201);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatched = matcher;
            }

            return _matcherMatched;
        }
    }

    /// <summary>
    /// Listener-named matchers here use a separate block of indices, 363 through 378, apart from
    /// the 200 through 253 block used by the other properties.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedListener {
        get {
            if (_matcherMatchedListener == null) {
                // This is the first value of the listener block. MatchListener takes 364 and
                // MovableListener takes 365.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(363);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedListener = matcher;
            }

            return _matcherMatchedListener;
        }
    }

    /// <summary>
    /// Matcher for index 202. Reading it before any entity exists is fine, since building it
    /// touches only the index and the static name table.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchesFinderService {
        get {
            if (_matcherMatchesFinderService == null) {
                // This is a direct cast rather than an "as" test, so a result of another type
                // would throw here at once instead of leaving a null to fail later.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(202);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchesFinderService = matcher;
            }

            return _matcherMatchesFinderService;
        }
    }

    /// <summary>
    /// Matcher for index 203. Like every property in this class, it tests only whether one
    /// component is present, so component values never affect whether an entity matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchFinderBlocker {
        get {
            if (_matcherMatchFinderBlocker == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(203);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchFinderBlocker = matcher;
            }

            return _matcherMatchFinderBlocker;
        }
    }

    /// <summary>
    /// Index 364 sits between MatchedListener at 363 and MovableListener at 365 in the listener
    /// block.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchListener {
        get {
            if (_matcherMatchListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(364);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchListener = matcher;
            }

            return _matcherMatchListener;
        }
    }

    /// <summary>
    /// Matcher for index 204. Each getter checks only its own field, so reading MatchRule never
    /// builds or touches any other matcher in this class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchRule {
        get {
            if (_matcherMatchRule == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(204);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchRule = matcher;
            }

            return _matcherMatchRule;
        }
    }

    /// <summary>
    /// Matcher for index 205. Every assignment in this class reads the same static member,
    /// GameComponentsLookup.componentNames, as its name table.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchTilesWinCondition {
        get {
            if (_matcherMatchTilesWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(205);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchTilesWinCondition = matcher;
            }

            return _matcherMatchTilesWinCondition;
        }
    }

    /// <summary>
    /// Matcher for index 206. The property is typed as the IMatcher interface, so callers cannot
    /// reach componentNames without casting the result back themselves.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MaxVelocity {
        get {
            if (_matcherMaxVelocity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(206);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMaxVelocity = matcher;
            }

            return _matcherMaxVelocity;
        }
    }

    /// <summary>
    /// Matcher for index 207, followed directly by MimeticV2Tile at 208. The two are separate
    /// single-component matchers, so an entity holding both components passes each of them.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MimeticTile {
        get {
            if (_matcherMimeticTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(207);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMimeticTile = matcher;
            }

            return _matcherMimeticTile;
        }
    }

    public static Entitas.IMatcher<GameEntity> MimeticV2Tile {
        get {
            if (_matcherMimeticV2Tile == null) {
                // Index 208 is one above MimeticTile's 207. Swapping the two numbers would
                // silently exchange which entities each property selects.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(208);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMimeticV2Tile = matcher;
            }

            return _matcherMimeticV2Tile;
        }
    }

    /// <summary>
    /// Matcher for index 209. With a single index, AllOf gives the same membership test that AnyOf
    /// would; the difference would only matter if more indices were passed.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MissionCheck {
        get {
            if (_matcherMissionCheck == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(209);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMissionCheck = matcher;
            }

            return _matcherMissionCheck;
        }
    }

    /// <summary>
    /// Matcher for index 210. For example, an entity holding components 210 and 211 passes both
    /// MoreLessTile and Movable, while one holding only 211 passes Movable alone.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MoreLessTile {
        get {
            if (_matcherMoreLessTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(210);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMoreLessTile = matcher;
            }

            return _matcherMoreLessTile;
        }
    }

    /// <summary>
    /// Matcher for index 211, whose listener counterpart MovableListener uses 365.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Movable {
        get {
            if (_matcherMovable == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(211);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovable = matcher;
            }

            return _matcherMovable;
        }
    }

    /// <summary>
    /// The names pair index 365 with Movable's 211, but the two numbers are unrelated. The link
    /// between them exists only in the names.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MovableListener {
        get {
            if (_matcherMovableListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(365);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovableListener = matcher;
            }

            return _matcherMovableListener;
        }
    }

    /// <summary>
    /// Matcher for index 212. Its build steps follow the same order as the others: create, attach
    /// names, then store.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Move {
        get {
            if (_matcherMove == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(212);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMove = matcher;
            }

            return _matcherMove;
        }
    }

    /// <summary>
    /// Matcher for index 213. A caller that needs an entity with this component and another must
    /// combine indices itself, since this property only ever tests index 213.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MovesCountDownLayer {
        get {
            if (_matcherMovesCountDownLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(213);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovesCountDownLayer = matcher;
            }

            return _matcherMovesCountDownLayer;
        }
    }

    /// <summary>
    /// Matcher for index 214. Its field starts null, so the first read pays the construction cost
    /// and later reads only do a null check.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MovesLoseCondition {
        get {
            if (_matcherMovesLoseCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(214);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovesLoseCondition = matcher;
            }

            return _matcherMovesLoseCondition;
        }
    }

    /// <summary>
    /// Matcher for index 215. It matches entities holding that component whether or not they hold
    /// any others.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MovingToBoardPosition {
        get {
            if (_matcherMovingToBoardPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(215);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMovingToBoardPosition = matcher;
            }

            return _matcherMovingToBoardPosition;
        }
    }

    /// <summary>
    /// Matcher for index 216.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Multicolor {
        get {
            if (_matcherMulticolor == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(216);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMulticolor = matcher;
            }

            return _matcherMulticolor;
        }
    }

    /// <summary>
    /// Matcher for index 217. The indices in the 200 block rise by one per property in the order
    /// the properties appear here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MultipleLayer {
        get {
            if (_matcherMultipleLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(217);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMultipleLayer = matcher;
            }

            return _matcherMultipleLayer;
        }
    }

    /// <summary>
    /// Matcher for index 218. Its two listener counterparts take consecutive listener indices:
    /// NearbyMatchedListener at 366 and NearbyMatchedRemovedListener at 367.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NearbyMatched {
        get {
            if (_matcherNearbyMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(218);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNearbyMatched = matcher;
            }

            return _matcherNearbyMatched;
        }
    }

    public static Entitas.IMatcher<GameEntity> NearbyMatchedListener {
        get {
            if (_matcherNearbyMatchedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(366);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNearbyMatchedListener = matcher;
            }

            return _matcherNearbyMatchedListener;
        }
    }

    /// <summary>
    /// Index 367 differs from 366, so entities holding the removed-listener component are selected
    /// separately from those holding the plain listener component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NearbyMatchedRemovedListener {
        get {
            if (_matcherNearbyMatchedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(367);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNearbyMatchedRemovedListener = matcher;
            }

            return _matcherNearbyMatchedRemovedListener;
        }
    }

    /// <summary>
    /// Matcher for index 219.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Neighbours {
        get {
            if (_matcherNeighbours == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(219);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNeighbours = matcher;
            }

            return _matcherNeighbours;
        }
    }

    /// <summary>
    /// Matcher for index 220. It is built and cached independently of Neighbours at 219, even
    /// though the two indices are adjacent.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NeighbourTileMatchAction {
        get {
            if (_matcherNeighbourTileMatchAction == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(220);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNeighbourTileMatchAction = matcher;
            }

            return _matcherNeighbourTileMatchAction;
        }
    }

    /// <summary>
    /// Matcher for index 221.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NextBoardInitialize {
        get {
            if (_matcherNextBoardInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(221);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNextBoardInitialize = matcher;
            }

            return _matcherNextBoardInitialize;
        }
    }

    /// <summary>
    /// Matcher for index 222.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NonAttachable {
        get {
            if (_matcherNonAttachable == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(222);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNonAttachable = matcher;
            }

            return _matcherNonAttachable;
        }
    }

    /// <summary>
    /// Matcher for index 223. Presence alone decides the match, so any entity holding this
    /// component passes, with no value involved.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NotReady {
        get {
            if (_matcherNotReady == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(223);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherNotReady = matcher;
            }

            return _matcherNotReady;
        }
    }

    /// <summary>
    /// Matcher for index 224.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(224);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Matcher for index 225. Its related names use 226 for PartyTimeTile, 368 for
    /// PartyTimeRemovedListener and 369 for PartyTimeTileListener.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PartyTime {
        get {
            if (_matcherPartyTime == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(225);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPartyTime = matcher;
            }

            return _matcherPartyTime;
        }
    }

    /// <summary>
    /// Index 368 follows NearbyMatchedRemovedListener's 367 in the listener block, which runs in
    /// the same order as the properties appear.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PartyTimeRemovedListener {
        get {
            if (_matcherPartyTimeRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(368);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPartyTimeRemovedListener = matcher;
            }

            return _matcherPartyTimeRemovedListener;
        }
    }

    /// <summary>
    /// Matcher for index 226.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PartyTimeTile {
        get {
            if (_matcherPartyTimeTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(226);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPartyTimeTile = matcher;
            }

            return _matcherPartyTimeTile;
        }
    }

    /// <summary>
    /// Matcher for index 369, the next listener value after PartyTimeRemovedListener's 368.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PartyTimeTileListener {
        get {
            if (_matcherPartyTimeTileListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(369);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPartyTimeTileListener = matcher;
            }

            return _matcherPartyTimeTileListener;
        }
    }

    /// <summary>
    /// Matcher for index 227.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Physics {
        get {
            if (_matcherPhysics == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(227);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPhysics = matcher;
            }

            return _matcherPhysics;
        }
    }

    /// <summary>
    /// Matcher for index 228. It is distinct from Physics at 227, so an entity needs component 228
    /// itself to pass.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PhysicService {
        get {
            if (_matcherPhysicService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(228);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPhysicService = matcher;
            }

            return _matcherPhysicService;
        }
    }

    /// <summary>
    /// Matcher for index 229, with PositionListener at 370.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(229);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Matcher for index 370.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PositionListener {
        get {
            if (_matcherPositionListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(370);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPositionListener = matcher;
            }

            return _matcherPositionListener;
        }
    }

    /// <summary>
    /// Matcher for index 230, with PowerUpActivateListener at 371.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpActivate {
        get {
            if (_matcherPowerUpActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(230);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpActivate = matcher;
            }

            return _matcherPowerUpActivate;
        }
    }

    public static Entitas.IMatcher<GameEntity> PowerUpActivateListener {
        get {
            if (_matcherPowerUpActivateListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(371);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpActivateListener = matcher;
            }

            return _matcherPowerUpActivateListener;
        }
    }

    /// <summary>
    /// Matcher for index 231. PowerUpAimHelperCreator directly follows it at 232.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpAimHelper {
        get {
            if (_matcherPowerUpAimHelper == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(231);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpAimHelper = matcher;
            }

            return _matcherPowerUpAimHelper;
        }
    }

    /// <summary>
    /// Matcher for index 232.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpAimHelperCreator {
        get {
            if (_matcherPowerUpAimHelperCreator == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(232);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpAimHelperCreator = matcher;
            }

            return _matcherPowerUpAimHelperCreator;
        }
    }

    /// <summary>
    /// Matcher for index 233. PowerUp comes next at 234, which shows the indices follow the listed
    /// order of the properties rather than an alphabetical order of their names.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpCapacity {
        get {
            if (_matcherPowerUpCapacity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(233);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpCapacity = matcher;
            }

            return _matcherPowerUpCapacity;
        }
    }

    /// <summary>
    /// Matcher for index 234.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUp {
        get {
            if (_matcherPowerUp == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(234);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUp = matcher;
            }

            return _matcherPowerUp;
        }
    }

    /// <summary>
    /// Matcher for index 235, with PowerUpDisableListener at 372.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpDisable {
        get {
            if (_matcherPowerUpDisable == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(235);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpDisable = matcher;
            }

            return _matcherPowerUpDisable;
        }
    }

    /// <summary>
    /// Matcher for index 372.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpDisableListener {
        get {
            if (_matcherPowerUpDisableListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(372);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpDisableListener = matcher;
            }

            return _matcherPowerUpDisableListener;
        }
    }

    /// <summary>
    /// Matcher for index 236.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpService {
        get {
            if (_matcherPowerUpService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(236);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpService = matcher;
            }

            return _matcherPowerUpService;
        }
    }

    /// <summary>
    /// Matcher for index 237.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PowerUpTile {
        get {
            if (_matcherPowerUpTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(237);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPowerUpTile = matcher;
            }

            return _matcherPowerUpTile;
        }
    }

    /// <summary>
    /// Matcher for index 238.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Range {
        get {
            if (_matcherRange == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(238);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRange = matcher;
            }

            return _matcherRange;
        }
    }

    /// <summary>
    /// Matcher for index 239.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RawCollision {
        get {
            if (_matcherRawCollision == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(239);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRawCollision = matcher;
            }

            return _matcherRawCollision;
        }
    }

    /// <summary>
    /// Matcher for index 240. Its listener counterparts take 373 and 374.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Rebound {
        get {
            if (_matcherRebound == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(240);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRebound = matcher;
            }

            return _matcherRebound;
        }
    }

    public static Entitas.IMatcher<GameEntity> ReboundListener {
        get {
            if (_matcherReboundListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(373);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherReboundListener = matcher;
            }

            return _matcherReboundListener;
        }
    }

    /// <summary>
    /// Matcher for index 374. Like the plain listener at 373, it tests only for the presence of its
    /// own component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ReboundRemovedListener {
        get {
            if (_matcherReboundRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(374);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherReboundRemovedListener = matcher;
            }

            return _matcherReboundRemovedListener;
        }
    }

    /// <summary>
    /// Matcher for index 241.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RechargablePowerUp {
        get {
            if (_matcherRechargablePowerUp == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(241);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRechargablePowerUp = matcher;
            }

            return _matcherRechargablePowerUp;
        }
    }

    /// <summary>
    /// Matcher for index 242.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RechargableRule {
        get {
            if (_matcherRechargableRule == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(242);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRechargableRule = matcher;
            }

            return _matcherRechargableRule;
        }
    }

    /// <summary>
    /// Matcher for index 243. RescueTileInitialize follows at 244, and its listener takes 375.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RescueTile {
        get {
            if (_matcherRescueTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(243);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRescueTile = matcher;
            }

            return _matcherRescueTile;
        }
    }

    public static Entitas.IMatcher<GameEntity> RescueTileInitialize {
        get {
            if (_matcherRescueTileInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(244);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRescueTileInitialize = matcher;
            }

            return _matcherRescueTileInitialize;
        }
    }

    /// <summary>
    /// Matcher for index 375.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RescueTileInitializeListener {
        get {
            if (_matcherRescueTileInitializeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(375);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRescueTileInitializeListener = matcher;
            }

            return _matcherRescueTileInitializeListener;
        }
    }

    /// <summary>
    /// Matcher for index 245.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RightBound {
        get {
            if (_matcherRightBound == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(245);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRightBound = matcher;
            }

            return _matcherRightBound;
        }
    }

    /// <summary>
    /// Matcher for index 246.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Scale {
        get {
            if (_matcherScale == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(246);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    /// <summary>
    /// Matcher for index 247, with ScoreService right after it at 248.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Score {
        get {
            if (_matcherScore == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(247);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScore = matcher;
            }

            return _matcherScore;
        }
    }

    public static Entitas.IMatcher<GameEntity> ScoreService {
        get {
            if (_matcherScoreService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(248);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScoreService = matcher;
            }

            return _matcherScoreService;
        }
    }

    /// <summary>
    /// Matcher for index 249.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Segment {
        get {
            if (_matcherSegment == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(249);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSegment = matcher;
            }

            return _matcherSegment;
        }
    }

    /// <summary>
    /// Matcher for index 250, with SelectedEntity at 251. The listener block lists
    /// SelectedEntityListener at 376 before SelectedListener at 377, because it follows the order
    /// in which these properties are listed.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(250);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    public static Entitas.IMatcher<GameEntity> SelectedEntity {
        get {
            if (_matcherSelectedEntity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(251);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedEntity = matcher;
            }

            return _matcherSelectedEntity;
        }
    }

    /// <summary>
    /// Matcher for index 376.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SelectedEntityListener {
        get {
            if (_matcherSelectedEntityListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(376);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedEntityListener = matcher;
            }

            return _matcherSelectedEntityListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> SelectedListener {
        get {
            if (_matcherSelectedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(377);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedListener = matcher;
            }

            return _matcherSelectedListener;
        }
    }

    /// <summary>
    /// Matcher for index 378, the highest listener index in this class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SelectedRemovedListener {
        get {
            if (_matcherSelectedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(378);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSelectedRemovedListener = matcher;
            }

            return _matcherSelectedRemovedListener;
        }
    }

    /// <summary>
    /// Matcher for index 252.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Shape {
        get {
            if (_matcherShape == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(252);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShape = matcher;
            }

            return _matcherShape;
        }
    }

    /// <summary>
    /// Matcher for index 253, the highest value of the 200 block in this class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Shoot {
        get {
            if (_matcherShoot == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(253);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShoot = matcher;
            }

            // This returns the cached instance, so repeated reads of Shoot compare equal by
            // reference as well as by index.
            return _matcherShoot;
        }
    }
}
