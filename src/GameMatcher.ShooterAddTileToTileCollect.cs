public sealed partial class GameMatcher {

    public static Entitas.IMatcher<GameEntity> ShooterAddTile {
        get {
            if (_matcherShooterAddTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterAddTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterAddTile = matcher;
            }

            return _matcherShooterAddTile;
        }
    }

    /// <summary>
    /// Builds the matcher for ShooterAimCancel the same lazy way, with its own cache field. An
    /// entity carrying both ShooterAim and ShooterAimCancel is accepted here and by ShooterAim too,
    /// because each matcher checks only its own single index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterAimCancel {
        get {
            if (_matcherShooterAimCancel == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterAimCancel);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterAimCancel = matcher;
            }

            return _matcherShooterAimCancel;
        }
    }

    /// <summary>
    /// Worked case: an entity holding Shooter and ShooterAim is accepted by this matcher and by
    /// Shooter, but not by ShooterAimCancel, since AllOf with one index needs only that one
    /// component present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterAim {
        get {
            if (_matcherShooterAim == null) {
                // The index comes from GameComponentsLookup.ShooterAim, so the matcher stores a
                // component index rather than a component type; whatever value the lookup holds
                // decides which entities match.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterAim);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterAim = matcher;
            }

            return _matcherShooterAim;
        }
    }

    /// <summary>
    /// Lazily creates and caches the ShooterChangeTile matcher. Reading this getter builds only its
    /// own matcher; other getters in the class stay null until they are read themselves.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterChangeTile {
        get {
            if (_matcherShooterChangeTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterChangeTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterChangeTile = matcher;
            }

            return _matcherShooterChangeTile;
        }
    }

    /// <summary>
    /// Accepts entities that hold the ShooterChangeTileListener component. It uses its own index
    /// and cache field, separate from ShooterChangeTile, so an entity with only ShooterChangeTile
    /// does not match here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterChangeTileListener {
        get {
            if (_matcherShooterChangeTileListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterChangeTileListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterChangeTileListener = matcher;
            }

            return _matcherShooterChangeTileListener;
        }
    }

    /// <summary>
    /// Returns the cached ShooterCheckInventory matcher, creating it on first use. The returned
    /// object is shared by every caller, so anything one caller changes on it is seen by all the
    /// others.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterCheckInventory {
        get {
            if (_matcherShooterCheckInventory == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterCheckInventory);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterCheckInventory = matcher;
            }

            return _matcherShooterCheckInventory;
        }
    }

    /// <summary>
    /// Matcher for the Shooter component alone. Entities with extra components such as ShooterAim
    /// or ShooterInventory still match, because AllOf only requires the listed index and ignores
    /// everything else.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Shooter {
        get {
            if (_matcherShooter == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Shooter);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooter = matcher;
            }

            return _matcherShooter;
        }
    }

    /// <summary>
    /// Lazily built matcher for ShooterFillInventory. If no entity currently holds that component,
    /// a group built from this matcher is simply empty; the matcher itself is still valid.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterFillInventory {
        get {
            if (_matcherShooterFillInventory == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterFillInventory);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterFillInventory = matcher;
            }

            return _matcherShooterFillInventory;
        }
    }

    /// <summary>
    /// Single-index matcher for ShooterHide. It is independent of ShooterShow, so an entity holding
    /// both components is accepted by both matchers at once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterHide {
        get {
            if (_matcherShooterHide == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterHide);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterHide = matcher;
            }

            return _matcherShooterHide;
        }
    }

    /// <summary>
    /// Caches the ShooterInitialize matcher on first read. Later reads skip the null branch and
    /// return the stored object without allocating a new one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterInitialize {
        get {
            if (_matcherShooterInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterInitialize);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterInitialize = matcher;
            }

            return _matcherShooterInitialize;
        }
    }

    /// <summary>
    /// Accepts any entity that has ShooterInventory. It does not require Shooter, so an entity with
    /// the inventory component alone also matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterInventory {
        get {
            if (_matcherShooterInventory == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterInventory);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterInventory = matcher;
            }

            return _matcherShooterInventory;
        }
    }

    /// <summary>
    /// Matcher for ShooterInventoryListener, built and cached the same way; accepting this
    /// component says nothing about whether the entity also holds ShooterInventory.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterInventoryListener {
        get {
            if (_matcherShooterInventoryListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterInventoryListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterInventoryListener = matcher;
            }

            return _matcherShooterInventoryListener;
        }
    }

    /// <summary>
    /// Lazily creates the ShooterRefresh matcher. As an IMatcher&lt;GameEntity&gt;, it can be
    /// handed to any Entitas API that asks for one, such as asking a context for a group.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterRefresh {
        get {
            if (_matcherShooterRefresh == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterRefresh);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterRefresh = matcher;
            }

            return _matcherShooterRefresh;
        }
    }

    /// <summary>
    /// Single-index matcher for ShooterRemoveTile, kept apart from ShooterAddTile; an entity
    /// holding only ShooterAddTile is not accepted here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterRemoveTile {
        get {
            if (_matcherShooterRemoveTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterRemoveTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterRemoveTile = matcher;
            }

            return _matcherShooterRemoveTile;
        }
    }

    /// <summary>
    /// Accepts entities holding ShooterRemoveTileListener. This is a different index from
    /// ShooterTileRemovedListener further down, and the two matchers do not accept each other's
    /// entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterRemoveTileListener {
        get {
            if (_matcherShooterRemoveTileListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterRemoveTileListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterRemoveTileListener = matcher;
            }

            return _matcherShooterRemoveTileListener;
        }
    }

    /// <summary>
    /// Matcher for ShooterService. It puts no limit on how many entities match, so a group built
    /// from it can hold zero, one or several entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterService {
        get {
            if (_matcherShooterService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterService = matcher;
            }

            return _matcherShooterService;
        }
    }

    /// <summary>
    /// Cached matcher for ShooterShoot; the first read builds it and every later read returns that
    /// same instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterShoot {
        get {
            if (_matcherShooterShoot == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterShoot);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterShoot = matcher;
            }

            return _matcherShooterShoot;
        }
    }

    /// <summary>
    /// Matcher for ShooterShootListener, separate from ShooterShoot; holding one of the two
    /// components is not enough to match the other matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterShootListener {
        get {
            if (_matcherShooterShootListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterShootListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterShootListener = matcher;
            }

            return _matcherShooterShootListener;
        }
    }

    /// <summary>
    /// Lazily built matcher for ShooterShow. An entity that holds both ShooterShow and ShooterHide
    /// matches here and in ShooterHide.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterShow {
        get {
            if (_matcherShooterShow == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterShow);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterShow = matcher;
            }

            return _matcherShooterShow;
        }
    }

    /// <summary>
    /// Single-index matcher for ShooterSpawn, created when first read and kept in its own static
    /// field from then on.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterSpawn {
        get {
            if (_matcherShooterSpawn == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterSpawn);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterSpawn = matcher;
            }

            return _matcherShooterSpawn;
        }
    }

    /// <summary>
    /// Accepts entities holding ShooterTile. Neither ShooterTileListener nor ShooterTilePath is
    /// required, because each of those has its own index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterTile {
        get {
            if (_matcherShooterTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterTile = matcher;
            }

            return _matcherShooterTile;
        }
    }

    /// <summary>
    /// Matcher for ShooterTileListener; an entity with only ShooterTile does not match here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterTileListener {
        get {
            if (_matcherShooterTileListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterTileListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterTileListener = matcher;
            }

            return _matcherShooterTileListener;
        }
    }

    /// <summary>
    /// Cached matcher for ShooterTilePath, built the same lazy way. Its index is distinct from
    /// ShooterTile, so the two accept different sets of entities unless an entity holds both
    /// components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterTilePath {
        get {
            if (_matcherShooterTilePath == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterTilePath);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterTilePath = matcher;
            }

            return _matcherShooterTilePath;
        }
    }

    /// <summary>
    /// Accepts entities holding ShooterTileRemovedListener. It uses its own index, separate from
    /// ShooterTileListener, so an entity needs this exact component to match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShooterTileRemovedListener {
        get {
            if (_matcherShooterTileRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShooterTileRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShooterTileRemovedListener = matcher;
            }

            return _matcherShooterTileRemovedListener;
        }
    }

    /// <summary>
    /// Lazily built matcher for ShowBooster. It accepts an entity with ShowBooster whether or not
    /// that entity also holds ShowBoosterListener or any of the specific Show…Booster components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowBooster {
        get {
            if (_matcherShowBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowBooster = matcher;
            }

            return _matcherShowBooster;
        }
    }

    /// <summary>
    /// Matcher for ShowBoosterListener; an entity holding only ShowBooster is not accepted.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowBoosterListener {
        get {
            if (_matcherShowBoosterListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowBoosterListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowBoosterListener = matcher;
            }

            return _matcherShowBoosterListener;
        }
    }

    /// <summary>
    /// Single-index matcher for ShowButterflyBooster. It does not require ShowBooster, so each
    /// Show…Booster matcher here checks only its own component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowButterflyBooster {
        get {
            if (_matcherShowButterflyBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowButterflyBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowButterflyBooster = matcher;
            }

            return _matcherShowButterflyBooster;
        }
    }

    /// <summary>
    /// Cached matcher for ShowExplosiveBooster, created once on first access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowExplosiveBooster {
        get {
            if (_matcherShowExplosiveBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowExplosiveBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowExplosiveBooster = matcher;
            }

            return _matcherShowExplosiveBooster;
        }
    }

    /// <summary>
    /// Matcher for ShowMoreInventoryBooster; it accepts entities holding that component and ignores
    /// any other booster components they carry.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowMoreInventoryBooster {
        get {
            if (_matcherShowMoreInventoryBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowMoreInventoryBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowMoreInventoryBooster = matcher;
            }

            return _matcherShowMoreInventoryBooster;
        }
    }

    /// <summary>
    /// Lazily created matcher for ShowMovesBooster, stored in its own field so it never shares
    /// state with the other booster matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowMovesBooster {
        get {
            if (_matcherShowMovesBooster == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowMovesBooster);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowMovesBooster = matcher;
            }

            return _matcherShowMovesBooster;
        }
    }

    /// <summary>
    /// Accepts entities with ShowPopulatingEffect. Entities holding only its listener or
    /// removed-listener components do not match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowPopulatingEffect {
        get {
            if (_matcherShowPopulatingEffect == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowPopulatingEffect);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowPopulatingEffect = matcher;
            }

            return _matcherShowPopulatingEffect;
        }
    }

    /// <summary>
    /// Matcher for ShowPopulatingEffectListener, one of two listener indices tied to
    /// ShowPopulatingEffect in this class; the two are matched independently.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowPopulatingEffectListener {
        get {
            if (_matcherShowPopulatingEffectListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowPopulatingEffectListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowPopulatingEffectListener = matcher;
            }

            return _matcherShowPopulatingEffectListener;
        }
    }

    /// <summary>
    /// Matcher for ShowPopulatingEffectRemovedListener. An entity holding both this and
    /// ShowPopulatingEffectListener is accepted by both matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowPopulatingEffectRemovedListener {
        get {
            if (_matcherShowPopulatingEffectRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowPopulatingEffectRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowPopulatingEffectRemovedListener = matcher;
            }

            return _matcherShowPopulatingEffectRemovedListener;
        }
    }

    /// <summary>
    /// Single-index matcher for ShowTile, built on first read and returned from the cache
    /// afterwards.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShowTile {
        get {
            if (_matcherShowTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShowTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShowTile = matcher;
            }

            return _matcherShowTile;
        }
    }

    /// <summary>
    /// Matcher for SoundService. Like ShooterService, it places no bound on how many entities
    /// match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SoundService {
        get {
            if (_matcherSoundService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SoundService);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSoundService = matcher;
            }

            return _matcherSoundService;
        }
    }

    /// <summary>
    /// Accepts entities holding Source; one holding only SourceListener is not accepted.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Source {
        get {
            if (_matcherSource == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Source);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSource = matcher;
            }

            return _matcherSource;
        }
    }

    public static Entitas.IMatcher<GameEntity> SourceListener {
        get {
            if (_matcherSourceListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SourceListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSourceListener = matcher;
            }

            return _matcherSourceListener;
        }
    }

    /// <summary>
    /// Cached matcher for SpawnRule, built the same lazy way as every other getter in the class.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SpawnRule {
        get {
            if (_matcherSpawnRule == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpawnRule);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpawnRule = matcher;
            }

            return _matcherSpawnRule;
        }
    }

    public static Entitas.IMatcher<GameEntity> SpecialActions {
        get {
            if (_matcherSpecialActions == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpecialActions);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpecialActions = matcher;
            }

            return _matcherSpecialActions;
        }
    }

    /// <summary>
    /// Matcher for SpecialMatchRule. It is separate from SpecialTile and SpecialTileMatchAction, so
    /// any mix of those components on one entity is checked per matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SpecialMatchRule {
        get {
            if (_matcherSpecialMatchRule == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpecialMatchRule);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpecialMatchRule = matcher;
            }

            return _matcherSpecialMatchRule;
        }
    }

    public static Entitas.IMatcher<GameEntity> SpecialTile {
        get {
            if (_matcherSpecialTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpecialTile);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpecialTile = matcher;
            }

            return _matcherSpecialTile;
        }
    }

    public static Entitas.IMatcher<GameEntity> SpecialTileMatchAction {
        get {
            if (_matcherSpecialTileMatchAction == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpecialTileMatchAction);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpecialTileMatchAction = matcher;
            }

            return _matcherSpecialTileMatchAction;
        }
    }

    /// <summary>
    /// Matcher for StageActivate. An entity holding only StageActivate is not accepted by the Stage
    /// matcher, and an entity holding only Stage is not accepted here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> StageActivate {
        get {
            if (_matcherStageActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageActivate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageActivate = matcher;
            }

            return _matcherStageActivate;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageAdjust {
        get {
            if (_matcherStageAdjust == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageAdjust);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageAdjust = matcher;
            }

            return _matcherStageAdjust;
        }
    }

    /// <summary>
    /// Single-index matcher for Stage. Entities that also hold StageActivate, StageAdjust or other
    /// Stage… components still match, because only this index is required.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Stage {
        get {
            if (_matcherStage == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Stage);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStage = matcher;
            }

            return _matcherStage;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageCreate {
        get {
            if (_matcherStageCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageCreate);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageCreate = matcher;
            }

            return _matcherStageCreate;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageDestroy {
        get {
            if (_matcherStageDestroy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageDestroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageDestroy = matcher;
            }

            return _matcherStageDestroy;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageElement {
        get {
            if (_matcherStageElement == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageElement);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageElement = matcher;
            }

            return _matcherStageElement;
        }
    }

    /// <summary>
    /// Matcher for StageElementData, independent of StageElement; an entity needs StageElementData
    /// itself to be accepted.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> StageElementData {
        get {
            if (_matcherStageElementData == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageElementData);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageElementData = matcher;
            }

            return _matcherStageElementData;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageElementListener {
        get {
            if (_matcherStageElementListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageElementListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageElementListener = matcher;
            }

            return _matcherStageElementListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> StageInitialize {
        get {
            if (_matcherStageInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageInitialize);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageInitialize = matcher;
            }

            return _matcherStageInitialize;
        }
    }

    /// <summary>
    /// Cached matcher for StageObstacleData, created on first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> StageObstacleData {
        get {
            if (_matcherStageObstacleData == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StageObstacleData);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStageObstacleData = matcher;
            }

            return _matcherStageObstacleData;
        }
    }

    /// <summary>
    /// Matcher for StartDelayedMatch, kept separate from StartMatch; an entity with only one of the
    /// two components matches only that one matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> StartDelayedMatch {
        get {
            if (_matcherStartDelayedMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StartDelayedMatch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStartDelayedMatch = matcher;
            }

            return _matcherStartDelayedMatch;
        }
    }

    public static Entitas.IMatcher<GameEntity> StartMatch {
        get {
            if (_matcherStartMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.StartMatch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherStartMatch = matcher;
            }

            return _matcherStartMatch;
        }
    }

    public static Entitas.IMatcher<GameEntity> SwitchBoard {
        get {
            if (_matcherSwitchBoard == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SwitchBoard);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSwitchBoard = matcher;
            }

            return _matcherSwitchBoard;
        }
    }

    /// <summary>
    /// Accepts entities holding Switch. The SwitchBoard, SwitchListener, SwitchRemovedListener and
    /// SwitchTargetReached matchers each need their own component and do not accept an entity on
    /// the strength of Switch alone.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Switch {
        get {
            if (_matcherSwitch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Switch);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSwitch = matcher;
            }

            return _matcherSwitch;
        }
    }

    public static Entitas.IMatcher<GameEntity> SwitchListener {
        get {
            if (_matcherSwitchListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SwitchListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSwitchListener = matcher;
            }

            return _matcherSwitchListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> SwitchRemovedListener {
        get {
            if (_matcherSwitchRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SwitchRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSwitchRemovedListener = matcher;
            }

            return _matcherSwitchRemovedListener;
        }
    }

    public static Entitas.IMatcher<GameEntity> SwitchTargetReached {
        get {
            if (_matcherSwitchTargetReached == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SwitchTargetReached);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSwitchTargetReached = matcher;
            }

            return _matcherSwitchTargetReached;
        }
    }

    /// <summary>
    /// Lazily built matcher for Sync; an entity with only SyncRemovedListener is not accepted.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Sync {
        get {
            if (_matcherSync == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Sync);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSync = matcher;
            }

            return _matcherSync;
        }
    }

    public static Entitas.IMatcher<GameEntity> SyncRemovedListener {
        get {
            if (_matcherSyncRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SyncRemovedListener);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSyncRemovedListener = matcher;
            }

            return _matcherSyncRemovedListener;
        }
    }

    /// <summary>
    /// Matcher for TargetCell. Target, TargetCell and TargetReached use three separate indices, so
    /// matching one says nothing about the other two.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TargetCell {
        get {
            if (_matcherTargetCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TargetCell);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTargetCell = matcher;
            }

            return _matcherTargetCell;
        }
    }

    public static Entitas.IMatcher<GameEntity> Target {
        get {
            if (_matcherTarget == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Target);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTarget = matcher;
            }

            return _matcherTarget;
        }
    }

    public static Entitas.IMatcher<GameEntity> TargetReached {
        get {
            if (_matcherTargetReached == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TargetReached);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTargetReached = matcher;
            }

            return _matcherTargetReached;
        }
    }

    /// <summary>
    /// Cached single-index matcher for Template, built the same way as the rest.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Template {
        get {
            if (_matcherTemplate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Template);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTemplate = matcher;
            }

            return _matcherTemplate;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileAttach {
        get {
            if (_matcherTileAttach == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TileAttach);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileAttach = matcher;
            }

            return _matcherTileAttach;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileChangeColor {
        get {
            if (_matcherTileChangeColor == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TileChangeColor);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileChangeColor = matcher;
            }

            return _matcherTileChangeColor;
        }
    }

    /// <summary>
    /// Matcher for TileChange alone. It accepts an entity whether or not it also holds
    /// TileChangeColor or TileChangeDirection, which have their own matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileChange {
        get {
            if (_matcherTileChange == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TileChange);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileChange = matcher;
            }

            return _matcherTileChange;
        }
    }

    public static Entitas.IMatcher<GameEntity> TileChangeDirection {
        get {
            if (_matcherTileChangeDirection == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TileChangeDirection);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileChangeDirection = matcher;
            }

            return _matcherTileChangeDirection;
        }
    }

    /// <summary>
    /// Lazily builds and caches the TileCollect matcher. Like every getter in this class, it
    /// returns the stored instance on each read after the first.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TileCollect {
        get {
            if (_matcherTileCollect == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TileCollect);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherTileCollect = matcher;
            }

            return _matcherTileCollect;
        }
    }
}
