public sealed partial class GameMatcher {

    /// <summary>
    /// EnemyWin matches any GameEntity that holds component index 143, whatever else it holds. It
    /// is built on the first read, and that same instance is handed back on every read after.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyWin {
        get {
            // The null test makes construction happen once. On the first read the backing field is
            // null, so a matcher is built and stored. Every later read skips straight to the
            // return.
            if (_matcherEnemyWin == null) {
                // AllOf with one index gives a matcher that accepts an entity only if that single
                // component is present. The cast to the concrete Matcher<GameEntity> is needed
                // because componentNames is set on that class, not on the interface AllOf returns.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(143);
                // Attaching the shared name table lets the matcher show component names instead of
                // bare indices when it is turned into text. Matching itself works on indices
                // alone.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is written only after the names are attached, so a reader that finds
                // it non-null gets a matcher that is already fully prepared.
                _matcherEnemyWin = matcher;
            }

            // Returns the cached object, so two reads are the same reference. For example,
            // EnemyWin == EnemyWin is true once the first read has filled the field.
            return _matcherEnemyWin;
        }
    }

    public static Entitas.IMatcher<GameEntity> ExplosiveTile {
        get {
            // ExplosiveTile takes index 144, one above EnemyWin's. The number alone decides which
            // entities the matcher accepts. The name shown for it when printed is whatever
            // GameComponentsLookup.componentNames holds at position 144.
            if (_matcherExplosiveTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(144);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherExplosiveTile = matcher;
            }

            return _matcherExplosiveTile;
        }
    }

    /// <summary>
    /// Falling is built the same way from index 145. Because the instance is cached, code that
    /// keeps the result and code that reads the property again later hold the same object.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Falling {
        get {
            if (_matcherFalling == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(145);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFalling = matcher;
            }

            return _matcherFalling;
        }
    }

    /// <summary>
    /// FindIsolatedIsland uses index 146. An entity with that component matches even if it also
    /// carries any number of other components, since an AllOf matcher with one index tests nothing
    /// else.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> FindIsolatedIsland {
        get {
            if (_matcherFindIsolatedIsland == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(146);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFindIsolatedIsland = matcher;
            }

            return _matcherFindIsolatedIsland;
        }
    }

    /// <summary>
    /// Finished uses index 147. The first read allocates the matcher. Every read after that costs
    /// only the null check and the return.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Finished {
        get {
            if (_matcherFinished == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(147);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherFinished = matcher;
            }

            return _matcherFinished;
        }
    }

    /// <summary>
    /// Force uses index 148, continuing the unbroken run of indices that starts at 143 for
    /// EnemyWin.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Force {
        get {
            if (_matcherForce == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(148);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherForce = matcher;
            }

            return _matcherForce;
        }
    }

    /// <summary>
    /// GameActivatedListener breaks the run with index 14, far below its neighbours. The order of
    /// properties here follows their names, not their indices, so an index cannot be inferred from
    /// a property's position.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameActivatedListener {
        get {
            if (_matcherGameActivatedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(14);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameActivatedListener = matcher;
            }

            return _matcherGameActivatedListener;
        }
    }

    /// <summary>
    /// GameActivatedRemovedListener uses index 15, one above GameActivatedListener. Two entities
    /// match this and the previous property only if each has its own component, since the indices
    /// differ.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameActivatedRemovedListener {
        get {
            if (_matcherGameActivatedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(15);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameActivatedRemovedListener = matcher;
            }

            return _matcherGameActivatedRemovedListener;
        }
    }

    /// <summary>
    /// GameDestroyedListener uses index 16, the third in the 14–17 group that sits apart from the
    /// 143–199 run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameDestroyedListener {
        get {
            if (_matcherGameDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(16);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameDestroyedListener = matcher;
            }

            return _matcherGameDestroyedListener;
        }
    }

    /// <summary>
    /// GameFinishedListener uses index 17, ending the low-numbered group. The next property,
    /// GameModeStart, picks the main run back up at 149.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameFinishedListener {
        get {
            if (_matcherGameFinishedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(17);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameFinishedListener = matcher;
            }

            return _matcherGameFinishedListener;
        }
    }

    /// <summary>
    /// GameModeStart uses index 149, carrying on directly from Force's 148. The four listener
    /// properties in between do not consume numbers from this run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameModeStart {
        get {
            if (_matcherGameModeStart == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(149);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameModeStart = matcher;
            }

            return _matcherGameModeStart;
        }
    }

    /// <summary>
    /// GameplayTrigger uses index 150. As with every property here, the cast on the next lines
    /// assumes AllOf returns a Matcher&lt;GameEntity&gt; instance; componentNames could not be set
    /// through the interface type.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GameplayTrigger {
        get {
            if (_matcherGameplayTrigger == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(150);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGameplayTrigger = matcher;
            }

            return _matcherGameplayTrigger;
        }
    }

    /// <summary>
    /// GolemLayer uses index 151. It matches on that single index only and says nothing about
    /// whether GolemLayerOpen's index 152 is also present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GolemLayer {
        get {
            if (_matcherGolemLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(151);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGolemLayer = matcher;
            }

            return _matcherGolemLayer;
        }
    }

    /// <summary>
    /// GolemLayerOpen uses index 152. To require both this and GolemLayer on one entity, a caller
    /// would need a matcher built from both indices, which neither property provides.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GolemLayerOpen {
        get {
            if (_matcherGolemLayerOpen == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(152);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGolemLayerOpen = matcher;
            }

            return _matcherGolemLayerOpen;
        }
    }

    /// <summary>
    /// GolemLayerOpenListener uses index 354, from a third range of indices, 354–362. That range is
    /// shared with the other listener properties further down.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GolemLayerOpenListener {
        get {
            if (_matcherGolemLayerOpenListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(354);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGolemLayerOpenListener = matcher;
            }

            return _matcherGolemLayerOpenListener;
        }
    }

    /// <summary>
    /// GolemLayerOpenRemovedListener uses index 355, next after GolemLayerOpenListener's 354.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GolemLayerOpenRemovedListener {
        get {
            if (_matcherGolemLayerOpenRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(355);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGolemLayerOpenRemovedListener = matcher;
            }

            return _matcherGolemLayerOpenRemovedListener;
        }
    }

    /// <summary>
    /// Grid uses index 153, returning to the main run right after GolemLayerOpen's 152.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Grid {
        get {
            if (_matcherGrid == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(153);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGrid = matcher;
            }

            return _matcherGrid;
        }
    }

    /// <summary>
    /// GroupSpawn uses index 154. After the first read it always yields the cached object, so the
    /// name table assigned inside is attached only once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> GroupSpawn {
        get {
            if (_matcherGroupSpawn == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(154);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGroupSpawn = matcher;
            }

            return _matcherGroupSpawn;
        }
    }

    /// <summary>
    /// Health uses index 155. Only the presence of the component is tested; the values stored in it
    /// play no part in whether an entity matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Health {
        get {
            if (_matcherHealth == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(155);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealth = matcher;
            }

            return _matcherHealth;
        }
    }

    /// <summary>
    /// HealthListener uses index 356, continuing the 354–362 listener range after
    /// GolemLayerOpenRemovedListener's 355.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HealthListener {
        get {
            if (_matcherHealthListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(356);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealthListener = matcher;
            }

            return _matcherHealthListener;
        }
    }

    /// <summary>
    /// Hidden uses index 156, the next step in the main run after Health's 155.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Hidden {
        get {
            if (_matcherHidden == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(156);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHidden = matcher;
            }

            return _matcherHidden;
        }
    }

    /// <summary>
    /// HiddenLayer uses index 157. Like Hidden, it is a single-index AllOf matcher, so the two
    /// select different entity sets unless an entity carries both components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HiddenLayer {
        get {
            if (_matcherHiddenLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(157);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHiddenLayer = matcher;
            }

            return _matcherHiddenLayer;
        }
    }

    /// <summary>
    /// Hook uses index 158, following HiddenLayer's 157.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Hook {
        get {
            if (_matcherHook == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(158);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHook = matcher;
            }

            return _matcherHook;
        }
    }

    /// <summary>
    /// HookLayer uses index 159. It is built lazily like the rest, so nothing is allocated for it
    /// until code first reads the property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HookLayer {
        get {
            if (_matcherHookLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(159);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHookLayer = matcher;
            }

            return _matcherHookLayer;
        }
    }

    /// <summary>
    /// HudInitialize uses index 160, continuing the main run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HudInitialize {
        get {
            if (_matcherHudInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(160);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHudInitialize = matcher;
            }

            return _matcherHudInitialize;
        }
    }

    /// <summary>
    /// Impulse uses index 161. The backing field starts null, and that is the only state the null
    /// check ever tests.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Impulse {
        get {
            if (_matcherImpulse == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(161);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherImpulse = matcher;
            }

            return _matcherImpulse;
        }
    }

    /// <summary>
    /// Initialize uses index 162. Its listener counterparts, InitializeListener and
    /// InitializeRemovedListener, sit far away at 357 and 358.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Initialize {
        get {
            if (_matcherInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(162);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInitialize = matcher;
            }

            return _matcherInitialize;
        }
    }

    /// <summary>
    /// InitializeListener uses index 357, the next listener index after HealthListener's 356.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InitializeListener {
        get {
            if (_matcherInitializeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(357);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInitializeListener = matcher;
            }

            return _matcherInitializeListener;
        }
    }

    /// <summary>
    /// InitializeRemovedListener uses index 358, directly after InitializeListener. An entity
    /// holding only index 357 does not match here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InitializeRemovedListener {
        get {
            if (_matcherInitializeRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(358);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInitializeRemovedListener = matcher;
            }

            return _matcherInitializeRemovedListener;
        }
    }

    /// <summary>
    /// InputService uses index 163, picking up the main run again after Initialize's 162.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InputService {
        get {
            if (_matcherInputService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(163);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInputService = matcher;
            }

            return _matcherInputService;
        }
    }

    /// <summary>
    /// IslandMatchRule uses index 164. The matcher it returns is the same object on every read once
    /// built.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> IslandMatchRule {
        get {
            if (_matcherIslandMatchRule == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(164);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherIslandMatchRule = matcher;
            }

            return _matcherIslandMatchRule;
        }
    }

    /// <summary>
    /// IsolatedIsland uses index 165. It is independent of FindIsolatedIsland's 146 despite the
    /// shared wording; each matches on its own index only.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> IsolatedIsland {
        get {
            if (_matcherIsolatedIsland == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(165);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherIsolatedIsland = matcher;
            }

            return _matcherIsolatedIsland;
        }
    }

    /// <summary>
    /// IsolatedMatched uses index 166, following IsolatedIsland's 165.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> IsolatedMatched {
        get {
            if (_matcherIsolatedMatched == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(166);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherIsolatedMatched = matcher;
            }

            return _matcherIsolatedMatched;
        }
    }

    /// <summary>
    /// Landed uses index 167. Its listener properties below take 359 and 360 from the separate
    /// listener range.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Landed {
        get {
            if (_matcherLanded == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(167);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLanded = matcher;
            }

            return _matcherLanded;
        }
    }

    /// <summary>
    /// LandedListener uses index 359, next after InitializeRemovedListener's 358.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LandedListener {
        get {
            if (_matcherLandedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(359);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLandedListener = matcher;
            }

            return _matcherLandedListener;
        }
    }

    /// <summary>
    /// LandedRemovedListener uses index 360. It is built the same way as every other property in
    /// this class, through the null check, cast, name table and store.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LandedRemovedListener {
        get {
            if (_matcherLandedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(360);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLandedRemovedListener = matcher;
            }

            return _matcherLandedRemovedListener;
        }
    }

    /// <summary>
    /// LayerActivate uses index 168, continuing the main run after Landed's 167.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LayerActivate {
        get {
            if (_matcherLayerActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(168);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayerActivate = matcher;
            }

            return _matcherLayerActivate;
        }
    }

    /// <summary>
    /// Layer uses index 169, one above LayerActivate. Its place in the list does not follow
    /// alphabetical order against LayerActivate, another sign that position and index are
    /// unrelated.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Layer {
        get {
            if (_matcherLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(169);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayer = matcher;
            }

            return _matcherLayer;
        }
    }

    /// <summary>
    /// LayerCountDownSpecialActions uses index 170, the next in the main run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LayerCountDownSpecialActions {
        get {
            if (_matcherLayerCountDownSpecialActions == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(170);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayerCountDownSpecialActions = matcher;
            }

            return _matcherLayerCountDownSpecialActions;
        }
    }

    /// <summary>
    /// LayerCreate uses index 171. Any entity holding that component matches, whatever its other
    /// components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LayerCreate {
        get {
            if (_matcherLayerCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(171);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayerCreate = matcher;
            }

            return _matcherLayerCreate;
        }
    }

    /// <summary>
    /// LayerDestroyed uses index 172. Its listener, LayerDestroyedListener, sits in the high range
    /// at 361.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LayerDestroyed {
        get {
            if (_matcherLayerDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(172);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayerDestroyed = matcher;
            }

            return _matcherLayerDestroyed;
        }
    }

    /// <summary>
    /// LayerDestroyedListener uses index 361, following LandedRemovedListener's 360.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LayerDestroyedListener {
        get {
            if (_matcherLayerDestroyedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(361);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLayerDestroyedListener = matcher;
            }

            return _matcherLayerDestroyedListener;
        }
    }

    /// <summary>
    /// LeftBound uses index 173, resuming the main run after LayerDestroyed's 172.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LeftBound {
        get {
            if (_matcherLeftBound == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(173);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLeftBound = matcher;
            }

            return _matcherLeftBound;
        }
    }

    /// <summary>
    /// Level uses index 174. The first read builds and stores the matcher; later reads return that
    /// stored value unchanged.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Level {
        get {
            if (_matcherLevel == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(174);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevel = matcher;
            }

            return _matcherLevel;
        }
    }

    /// <summary>
    /// LevelConfig uses index 175, next after Level.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelConfig {
        get {
            if (_matcherLevelConfig == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(175);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelConfig = matcher;
            }

            return _matcherLevelConfig;
        }
    }

    /// <summary>
    /// LevelFinish uses index 176. Like every property here, it has a getter only, so callers
    /// cannot replace the cached matcher through it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelFinish {
        get {
            if (_matcherLevelFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(176);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelFinish = matcher;
            }

            return _matcherLevelFinish;
        }
    }

    /// <summary>
    /// LevelInitialize uses index 177, following LevelFinish's 176.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelInitialize {
        get {
            if (_matcherLevelInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(177);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelInitialize = matcher;
            }

            return _matcherLevelInitialize;
        }
    }

    /// <summary>
    /// LevelLose uses index 178. It matches on its own index only and is unrelated to LevelWin's
    /// 181 in what it selects.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelLose {
        get {
            if (_matcherLevelLose == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(178);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelLose = matcher;
            }

            return _matcherLevelLose;
        }
    }

    /// <summary>
    /// LevelRechargablePowerUpData uses index 179, continuing the main run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelRechargablePowerUpData {
        get {
            if (_matcherLevelRechargablePowerUpData == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(179);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelRechargablePowerUpData = matcher;
            }

            return _matcherLevelRechargablePowerUpData;
        }
    }

    /// <summary>
    /// LevelService uses index 180, one below LevelWin's 181.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelService {
        get {
            if (_matcherLevelService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(180);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelService = matcher;
            }

            return _matcherLevelService;
        }
    }

    /// <summary>
    /// LevelWin uses index 181. Its selection is by that index alone; no other Level-named index is
    /// required.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LevelWin {
        get {
            if (_matcherLevelWin == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(181);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLevelWin = matcher;
            }

            return _matcherLevelWin;
        }
    }

    /// <summary>
    /// LifeTime uses index 182, following LevelWin.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LifeTime {
        get {
            if (_matcherLifeTime == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(182);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLifeTime = matcher;
            }

            return _matcherLifeTime;
        }
    }

    /// <summary>
    /// ListenTriggerWinCondition uses index 183. Despite the "Listen" in its name, its index lies
    /// in the main run, not in the 14–17 or 354–362 ranges the Listener properties use.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ListenTriggerWinCondition {
        get {
            if (_matcherListenTriggerWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(183);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherListenTriggerWinCondition = matcher;
            }

            return _matcherListenTriggerWinCondition;
        }
    }

    /// <summary>
    /// LookAt uses index 184, continuing the main run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LookAt {
        get {
            if (_matcherLookAt == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(184);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLookAt = matcher;
            }

            return _matcherLookAt;
        }
    }

    /// <summary>
    /// LoseConditionActivate uses index 185, first of a block running to 191 for the LoseCondition
    /// properties. LoseCondition itself sits at 187, in the middle.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionActivate {
        get {
            if (_matcherLoseConditionActivate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(185);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionActivate = matcher;
            }

            return _matcherLoseConditionActivate;
        }
    }

    /// <summary>
    /// LoseConditionComplete uses index 186, between LoseConditionActivate's 185 and
    /// LoseCondition's 187.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionComplete {
        get {
            if (_matcherLoseConditionComplete == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(186);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionComplete = matcher;
            }

            return _matcherLoseConditionComplete;
        }
    }

    /// <summary>
    /// LoseCondition uses index 187. An entity carrying any of the neighbouring 185–191 components
    /// but not this one does not match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseCondition {
        get {
            if (_matcherLoseCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(187);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseCondition = matcher;
            }

            return _matcherLoseCondition;
        }
    }

    /// <summary>
    /// LoseConditionCreate uses index 188, directly after LoseCondition's 187.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionCreate {
        get {
            if (_matcherLoseConditionCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(188);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionCreate = matcher;
            }

            return _matcherLoseConditionCreate;
        }
    }

    /// <summary>
    /// LoseConditionEffectConfig uses index 189, continuing the LoseCondition block.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionEffectConfig {
        get {
            if (_matcherLoseConditionEffectConfig == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(189);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionEffectConfig = matcher;
            }

            return _matcherLoseConditionEffectConfig;
        }
    }

    /// <summary>
    /// LoseConditionFinish uses index 190, next in the block.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionFinish {
        get {
            if (_matcherLoseConditionFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(190);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionFinish = matcher;
            }

            return _matcherLoseConditionFinish;
        }
    }

    /// <summary>
    /// LoseConditionUpdate uses index 191, the last of the 185–191 LoseCondition block. Its
    /// listener is at 362.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionUpdate {
        get {
            if (_matcherLoseConditionUpdate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(191);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionUpdate = matcher;
            }

            return _matcherLoseConditionUpdate;
        }
    }

    /// <summary>
    /// LoseConditionUpdateListener uses index 362, the highest index in this class and the end of
    /// the 354–362 listener range.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LoseConditionUpdateListener {
        get {
            if (_matcherLoseConditionUpdateListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(362);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLoseConditionUpdateListener = matcher;
            }

            return _matcherLoseConditionUpdateListener;
        }
    }

    /// <summary>
    /// Match uses index 192, resuming the main run after LoseConditionUpdate's 191.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Match {
        get {
            if (_matcherMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(192);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatch = matcher;
            }

            return _matcherMatch;
        }
    }

    /// <summary>
    /// MatchCount uses index 193. Only whether the component exists is checked, not any count it
    /// may hold.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchCount {
        get {
            if (_matcherMatchCount == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(193);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchCount = matcher;
            }

            return _matcherMatchCount;
        }
    }

    /// <summary>
    /// MatchedByAny uses index 194, first of the six Matched-named properties that run through 199.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByAny {
        get {
            if (_matcherMatchedByAny == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(194);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedByAny = matcher;
            }

            return _matcherMatchedByAny;
        }
    }

    /// <summary>
    /// MatchedByColor uses index 195. Each Matched-named property has its own index, so at most one
    /// of them matches a given entity unless it carries several of those components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByColor {
        get {
            if (_matcherMatchedByColor == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(195);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedByColor = matcher;
            }

            return _matcherMatchedByColor;
        }
    }

    /// <summary>
    /// MatchedByNeighbours uses index 196, following MatchedByColor.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByNeighbours {
        get {
            if (_matcherMatchedByNeighbours == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(196);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedByNeighbours = matcher;
            }

            return _matcherMatchedByNeighbours;
        }
    }

    /// <summary>
    /// MatchedByNone uses index 197. Its matcher still matches entities that have this component;
    /// the name does not reverse the test.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByNone {
        get {
            if (_matcherMatchedByNone == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(197);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedByNone = matcher;
            }

            return _matcherMatchedByNone;
        }
    }

    /// <summary>
    /// MatchedBySource uses index 198, the second-to-last index in the main run.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedBySource {
        get {
            if (_matcherMatchedBySource == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(198);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedBySource = matcher;
            }

            return _matcherMatchedBySource;
        }
    }

    /// <summary>
    /// MatchedByTypeAndColor uses index 199, the top of the 143–199 run in this class. It is
    /// created on first read and reused, like every other property here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MatchedByTypeAndColor {
        get {
            if (_matcherMatchedByTypeAndColor == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(199);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMatchedByTypeAndColor = matcher;
            }

            return _matcherMatchedByTypeAndColor;
        }
    }
}
