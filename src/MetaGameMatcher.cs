/// <summary>
/// Hands out one cached single-component matcher per MetaGame component, plus pass-through
/// factories for composite matchers. Each property checks its own static field and, on the first
/// read, builds an all-of matcher over one component index. It then attaches the shared name table
/// from MetaGameComponentsLookup, stores the matcher and returns that same instance on every later
/// read. Indices run from 0 to 47, matching the 48 components the context is built with, and the
/// context's place accessors query the group built from Place. The four AllOf and AnyOf methods at
/// the end build a fresh matcher on every call and attach no names.
/// </summary>
public sealed class MetaGameMatcher {

    /// <summary>
    /// Static caches shared by every MetaGameContext. Each stays null until its property is first
    /// read, and this class never clears it.
    /// </summary>
    static Entitas.IMatcher<MetaGameEntity> _matcherAddStarsPhaseFinish;
    static Entitas.IMatcher<MetaGameEntity> _matcherAnimation;
    static Entitas.IMatcher<MetaGameEntity> _matcherAnimator;
    static Entitas.IMatcher<MetaGameEntity> _matcherAsset;
    static Entitas.IMatcher<MetaGameEntity> _matcherAttached;
    static Entitas.IMatcher<MetaGameEntity> _matcherCell;
    static Entitas.IMatcher<MetaGameEntity> _matcherChangeLevelPhaseFinish;
    static Entitas.IMatcher<MetaGameEntity> _matcherChangePlace;
    static Entitas.IMatcher<MetaGameEntity> _matcherConsumed;
    static Entitas.IMatcher<MetaGameEntity> _matcherDelay;
    static Entitas.IMatcher<MetaGameEntity> _matcherDestroyed;
    static Entitas.IMatcher<MetaGameEntity> _matcherDirection;
    static Entitas.IMatcher<MetaGameEntity> _matcherGrid;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemChangeSkin;
    static Entitas.IMatcher<MetaGameEntity> _matcherItem;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemInitialize;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemPendingUnlockCheck;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemPendingUnlock;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemSelect;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemState;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemUpgrade;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemUpgradeFinish;
    static Entitas.IMatcher<MetaGameEntity> _matcherItemUpgradeStart;
    static Entitas.IMatcher<MetaGameEntity> _matcherMetaGameModeStart;
    static Entitas.IMatcher<MetaGameEntity> _matcherMissionChecker;
    static Entitas.IMatcher<MetaGameEntity> _matcherMovable;
    static Entitas.IMatcher<MetaGameEntity> _matcherNPCInitialize;
    static Entitas.IMatcher<MetaGameEntity> _matcherNPCMove;
    static Entitas.IMatcher<MetaGameEntity> _matcherNP;
    static Entitas.IMatcher<MetaGameEntity> _matcherOpenSagaMap;
    static Entitas.IMatcher<MetaGameEntity> _matcherParent;
    static Entitas.IMatcher<MetaGameEntity> _matcherPendingUnlock;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceAddItem;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceAnimate;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceChangeFinish;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlace;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceInitialization;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceInitialize;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceMoveItem;
    static Entitas.IMatcher<MetaGameEntity> _matcherPlaceRemoveItem;
    static Entitas.IMatcher<MetaGameEntity> _matcherPosition;
    static Entitas.IMatcher<MetaGameEntity> _matcherRewardChecker;
    static Entitas.IMatcher<MetaGameEntity> _matcherSelected;
    static Entitas.IMatcher<MetaGameEntity> _matcherSkin;
    static Entitas.IMatcher<MetaGameEntity> _matcherSkinInitialize;
    static Entitas.IMatcher<MetaGameEntity> _matcherTutorialChecker;
    static Entitas.IMatcher<MetaGameEntity> _matcherVelocity;
    static Entitas.IMatcher<MetaGameEntity> _matcherView;

    /// <summary>
    /// Indices 0 to 7 belong to this property and seven others, and 8 to 47 belong to the remaining
    /// forty. Each group rises in the order the properties appear.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> AddStarsPhaseFinish {
        get {
            // Construction happens only on the first read; later reads skip straight to the stored
            // instance.
            if (_matcherAddStarsPhaseFinish == null) {
                // The cast exposes the concrete Matcher, whose componentNames cannot be reached
                // through the returned interface. AllOf(0) admits any entity that holds component
                // 0.
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(0);
                // Attaching the lookup's name table lets the matcher print component names instead
                // of bare indices. It is set before the field is assigned, so a cached matcher
                // always carries it.
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherAddStarsPhaseFinish = matcher;
            }

            return _matcherAddStarsPhaseFinish;
        }
    }

    /// <summary>
    /// Index 8 is the first one past the eight low indices. The matcher accepts entities holding
    /// that component, whatever else they hold.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Animation {
        get {
            if (_matcherAnimation == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(8);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherAnimation = matcher;
            }

            return _matcherAnimation;
        }
    }

    /// <summary>
    /// Index 9. Reading the property twice returns the same object, so reference comparisons
    /// between reads succeed.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Animator {
        get {
            if (_matcherAnimator == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(9);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherAnimator = matcher;
            }

            return _matcherAnimator;
        }
    }

    /// <summary>
    /// Index 10. An all-of matcher over a single index accepts exactly the entities an any-of
    /// matcher over that index would.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Asset {
        get {
            if (_matcherAsset == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(10);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherAsset = matcher;
            }

            return _matcherAsset;
        }
    }

    /// <summary>
    /// Index 11. The instance is shared by every caller, so any change made to it is seen by all of
    /// them.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Attached {
        get {
            if (_matcherAttached == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(11);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherAttached = matcher;
            }

            return _matcherAttached;
        }
    }

    /// <summary>
    /// Index 12, which lies inside the 48-slot range the context gives its entities.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Cell {
        get {
            if (_matcherCell == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(12);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherCell = matcher;
            }

            return _matcherCell;
        }
    }

    /// <summary>
    /// Index 1, even though this property is declared after Cell at 12. The low run and the high
    /// run are numbered separately.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ChangeLevelPhaseFinish {
        get {
            if (_matcherChangeLevelPhaseFinish == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(1);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherChangeLevelPhaseFinish = matcher;
            }

            return _matcherChangeLevelPhaseFinish;
        }
    }

    /// <summary>
    /// Index 13 continues the high run right after Cell's 12, passing over ChangeLevelPhaseFinish.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ChangePlace {
        get {
            if (_matcherChangePlace == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(13);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherChangePlace = matcher;
            }

            return _matcherChangePlace;
        }
    }

    /// <summary>
    /// Index 14. Nothing is built until the property is read, so matchers that are never requested
    /// cost nothing.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Consumed {
        get {
            if (_matcherConsumed == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(14);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherConsumed = matcher;
            }

            return _matcherConsumed;
        }
    }

    /// <summary>
    /// Index 15. An entity with several components still matches as long as component 15 is among
    /// them.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Delay {
        get {
            if (_matcherDelay == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(15);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherDelay = matcher;
            }

            return _matcherDelay;
        }
    }

    /// <summary>
    /// Index 16. Once component 16 is removed, the entity no longer matches, and groups built from
    /// this matcher drop it.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(16);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Index 17. Neighbouring properties differ only in their field and index, so both must change
    /// together when one is edited.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Direction {
        get {
            if (_matcherDirection == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(17);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherDirection = matcher;
            }

            return _matcherDirection;
        }
    }

    /// <summary>
    /// Index 18. For example, AllOf(Grid, Cell) yields a matcher that needs both 18 and 12.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Grid {
        get {
            if (_matcherGrid == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(18);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherGrid = matcher;
            }

            return _matcherGrid;
        }
    }

    /// <summary>
    /// Index 19, one below Item's 20, following the order in which the properties are declared.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemChangeSkin {
        get {
            if (_matcherItemChangeSkin == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(19);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemChangeSkin = matcher;
            }

            return _matcherItemChangeSkin;
        }
    }

    /// <summary>
    /// Index 20. For example, AnyOf(Item, Skin) accepts entities holding 20, 44 or both.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Item {
        get {
            if (_matcherItem == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(20);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItem = matcher;
            }

            return _matcherItem;
        }
    }

    /// <summary>
    /// Index 21. This cached object has its names attached, unlike the objects returned by the
    /// helper methods at the end of the class.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemInitialize {
        get {
            if (_matcherItemInitialize == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(21);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemInitialize = matcher;
            }

            return _matcherItemInitialize;
        }
    }

    /// <summary>
    /// Index 22, directly before ItemPendingUnlock at 23, in declaration order.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemPendingUnlockCheck {
        get {
            if (_matcherItemPendingUnlockCheck == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(22);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemPendingUnlockCheck = matcher;
            }

            return _matcherItemPendingUnlockCheck;
        }
    }

    /// <summary>
    /// Index 23. It is distinct from PendingUnlock at 35, so an entity matches both only if it
    /// holds both components.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemPendingUnlock {
        get {
            if (_matcherItemPendingUnlock == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(23);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemPendingUnlock = matcher;
            }

            return _matcherItemPendingUnlock;
        }
    }

    /// <summary>
    /// Index 24. It is separate from Selected at 43, so the two matchers test different slots.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemSelect {
        get {
            if (_matcherItemSelect == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(24);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemSelect = matcher;
            }

            return _matcherItemSelect;
        }
    }

    /// <summary>
    /// Index 25. The matcher tests only whether this component is present, not any value it holds.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemState {
        get {
            if (_matcherItemState == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(25);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemState = matcher;
            }

            return _matcherItemState;
        }
    }

    /// <summary>
    /// Index 26 starts three consecutive upgrade indices, 26, 27 and 28.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemUpgrade {
        get {
            if (_matcherItemUpgrade == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(26);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemUpgrade = matcher;
            }

            return _matcherItemUpgrade;
        }
    }

    /// <summary>
    /// Index 27. To require it together with 26, combine the two through AllOf(ItemUpgrade,
    /// ItemUpgradeFinish).
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemUpgradeFinish {
        get {
            if (_matcherItemUpgradeFinish == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(27);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemUpgradeFinish = matcher;
            }

            return _matcherItemUpgradeFinish;
        }
    }

    /// <summary>
    /// Index 28. This is the last of the Item-prefixed run; MetaGameModeStart follows at 29.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> ItemUpgradeStart {
        get {
            if (_matcherItemUpgradeStart == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(28);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherItemUpgradeStart = matcher;
            }

            return _matcherItemUpgradeStart;
        }
    }

    /// <summary>
    /// Index 29. It is the last of the high run before MissionChecker, which drops back to 2.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> MetaGameModeStart {
        get {
            if (_matcherMetaGameModeStart == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(29);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherMetaGameModeStart = matcher;
            }

            return _matcherMetaGameModeStart;
        }
    }

    /// <summary>
    /// Index 2, the third of the low run after AddStarsPhaseFinish at 0 and ChangeLevelPhaseFinish
    /// at 1.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> MissionChecker {
        get {
            if (_matcherMissionChecker == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(2);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherMissionChecker = matcher;
            }

            return _matcherMissionChecker;
        }
    }

    /// <summary>
    /// Index 30. The high run resumes here after MissionChecker's 2.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Movable {
        get {
            if (_matcherMovable == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(30);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherMovable = matcher;
            }

            return _matcherMovable;
        }
    }

    /// <summary>
    /// Index 31. It is followed directly by NPCMove at 32 and NP at 33.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> NPCInitialize {
        get {
            if (_matcherNPCInitialize == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(31);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherNPCInitialize = matcher;
            }

            return _matcherNPCInitialize;
        }
    }

    /// <summary>
    /// Index 32. For example, AnyOf(NPCInitialize, NPCMove) accepts entities holding 31, 32 or
    /// both.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> NPCMove {
        get {
            if (_matcherNPCMove == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(32);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherNPCMove = matcher;
            }

            return _matcherNPCMove;
        }
    }

    /// <summary>
    /// Index 33. It is separate from both NPC-prefixed matchers and tests its own slot only.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> NP {
        get {
            if (_matcherNP == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(33);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherNP = matcher;
            }

            return _matcherNP;
        }
    }

    /// <summary>
    /// Index 3, the fourth of the low run, declared between NP at 33 and Parent at 34.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> OpenSagaMap {
        get {
            if (_matcherOpenSagaMap == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(3);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherOpenSagaMap = matcher;
            }

            return _matcherOpenSagaMap;
        }
    }

    /// <summary>
    /// Index 34. The high run resumes after OpenSagaMap's 3.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Parent {
        get {
            if (_matcherParent == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(34);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherParent = matcher;
            }

            return _matcherParent;
        }
    }

    /// <summary>
    /// Index 35. It tests a different slot from ItemPendingUnlock's 23.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PendingUnlock {
        get {
            if (_matcherPendingUnlock == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(35);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPendingUnlock = matcher;
            }

            return _matcherPendingUnlock;
        }
    }

    /// <summary>
    /// Index 36 begins the Place-prefixed entries of the high run, which continue through 41 apart
    /// from the low-run entries.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceAddItem {
        get {
            if (_matcherPlaceAddItem == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(36);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceAddItem = matcher;
            }

            return _matcherPlaceAddItem;
        }
    }

    /// <summary>
    /// Index 37. It is followed by PlaceChangeFinish, which belongs to the low run at 4.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceAnimate {
        get {
            if (_matcherPlaceAnimate == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(37);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceAnimate = matcher;
            }

            return _matcherPlaceAnimate;
        }
    }

    /// <summary>
    /// Index 4, the fifth of the low run, declared between PlaceAnimate at 37 and Place at 38.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceChangeFinish {
        get {
            if (_matcherPlaceChangeFinish == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(4);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceChangeFinish = matcher;
            }

            return _matcherPlaceChangeFinish;
        }
    }

    /// <summary>
    /// Index 38. The context's placeEntity and hasPlace read the group built from this matcher, so
    /// both depend on this index.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Place {
        get {
            if (_matcherPlace == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(38);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlace = matcher;
            }

            return _matcherPlace;
        }
    }

    /// <summary>
    /// Index 39. It is unrelated to PlaceInitialize at 5 despite the similar name, so an entity
    /// holding only one of the two components matches only one of these matchers.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceInitialization {
        get {
            if (_matcherPlaceInitialization == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(39);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceInitialization = matcher;
            }

            return _matcherPlaceInitialization;
        }
    }

    /// <summary>
    /// Index 5, the sixth of the low run.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceInitialize {
        get {
            if (_matcherPlaceInitialize == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(5);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceInitialize = matcher;
            }

            return _matcherPlaceInitialize;
        }
    }

    /// <summary>
    /// Index 40. It resumes the high run after PlaceInitialize's 5.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceMoveItem {
        get {
            if (_matcherPlaceMoveItem == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(40);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceMoveItem = matcher;
            }

            return _matcherPlaceMoveItem;
        }
    }

    /// <summary>
    /// Index 41. For example, AnyOf(PlaceAddItem, PlaceMoveItem, PlaceRemoveItem) accepts entities
    /// holding 36, 40 or 41.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> PlaceRemoveItem {
        get {
            if (_matcherPlaceRemoveItem == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(41);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPlaceRemoveItem = matcher;
            }

            return _matcherPlaceRemoveItem;
        }
    }

    /// <summary>
    /// Index 42. For example, AllOf(Position, Velocity) needs both 42 and 46.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(42);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Index 6, the seventh of the low run, declared between Position at 42 and Selected at 43.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> RewardChecker {
        get {
            if (_matcherRewardChecker == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(6);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherRewardChecker = matcher;
            }

            return _matcherRewardChecker;
        }
    }

    /// <summary>
    /// Index 43. The high run resumes after RewardChecker's 6.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Selected {
        get {
            if (_matcherSelected == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(43);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherSelected = matcher;
            }

            return _matcherSelected;
        }
    }

    /// <summary>
    /// Index 44. It is immediately followed by SkinInitialize at 45.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Skin {
        get {
            if (_matcherSkin == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(44);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherSkin = matcher;
            }

            return _matcherSkin;
        }
    }

    /// <summary>
    /// Index 45. It tests its own slot and is independent of Skin at 44.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> SkinInitialize {
        get {
            if (_matcherSkinInitialize == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(45);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherSkinInitialize = matcher;
            }

            return _matcherSkinInitialize;
        }
    }

    /// <summary>
    /// Index 7 is the last of the low run; Velocity continues the high run at 46.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> TutorialChecker {
        get {
            if (_matcherTutorialChecker == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(7);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherTutorialChecker = matcher;
            }

            return _matcherTutorialChecker;
        }
    }

    /// <summary>
    /// Index 46. Movable at 30 is a separate component, so AllOf(Movable, Velocity) needs both.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> Velocity {
        get {
            if (_matcherVelocity == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(46);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherVelocity = matcher;
            }

            return _matcherVelocity;
        }
    }

    /// <summary>
    /// Index 47 is the highest in use and the last of the 48 slots the context declares; an index
    /// of 48 or more would fall outside that range.
    /// </summary>
    public static Entitas.IMatcher<MetaGameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<MetaGameEntity>)Entitas.Matcher<MetaGameEntity>.AllOf(47);
                matcher.componentNames = MetaGameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Builds a new matcher on every call, with no caching and no name table. For example,
    /// AllOf(20, 25) needs components 20 and 25, and the result can be narrowed further with AnyOf
    /// or NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaGameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<MetaGameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers. For example, AllOf(Item, Position) needs 20 and
    /// 42. The result is a new object on each call.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaGameEntity> AllOf(params Entitas.IMatcher<MetaGameEntity>[] matchers) {
        return Entitas.Matcher<MetaGameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Any-of over raw indices. For example, AnyOf(44, 45) accepts entities holding 44, 45 or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MetaGameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<MetaGameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// The matcher-taking form of AnyOf, which merges the given matchers' indices. For example,
    /// AnyOf(Movable, Velocity) accepts entities holding 30, 46 or both.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MetaGameEntity> AnyOf(params Entitas.IMatcher<MetaGameEntity>[] matchers) {
        return Entitas.Matcher<MetaGameEntity>.AnyOf(matchers);
    }
}
