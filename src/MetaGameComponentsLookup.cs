/// <summary>
/// Index table for the meta-game context: each constant is a slot in the entity's component array
/// and must equal the position of the same component in componentNames and componentTypes below.
/// </summary>
public static class MetaGameComponentsLookup {
    /// <summary>
    /// Slots 0 through 7 hold the eight TelleFen components, and slots 8 through 47 hold the forty
    /// Priravex.BSM ones, giving 48 in all.
    /// </summary>
    public const int AddStarsPhaseFinish = 0;
    public const int ChangeLevelPhaseFinish = 1;
    public const int MissionChecker = 2;
    public const int OpenSagaMap = 3;
    public const int PlaceChangeFinish = 4;
    public const int PlaceInitialize = 5;
    public const int RewardChecker = 6;
    public const int TutorialChecker = 7;
    /// <summary>
    /// Within each namespace block the entries follow the ordinal order of the component type
    /// names, and that order starts again here at AnimationComponent.
    /// </summary>
    public const int Animation = 8;
    public const int Animator = 9;
    public const int Asset = 10;
    public const int Attached = 11;
    public const int Cell = 12;
    public const int ChangePlace = 13;
    public const int Consumed = 14;
    public const int Delay = 15;
    public const int Destroyed = 16;
    public const int Direction = 17;
    public const int Grid = 18;
    public const int ItemChangeSkin = 19;
    /// <summary>
    /// Ordinal order puts ItemChangeSkinComponent before ItemComponent, because 'h' sorts before
    /// 'o', so Item lands at 20 and not at 19.
    /// </summary>
    public const int Item = 20;
    public const int ItemInitialize = 21;
    /// <summary>
    /// In the same way, ItemPendingUnlockCheckComponent sorts before ItemPendingUnlockComponent,
    /// which gives them slots 22 and 23.
    /// </summary>
    public const int ItemPendingUnlockCheck = 22;
    public const int ItemPendingUnlock = 23;
    public const int ItemSelect = 24;
    public const int ItemState = 25;
    public const int ItemUpgrade = 26;
    public const int ItemUpgradeFinish = 27;
    public const int ItemUpgradeStart = 28;
    public const int MetaGameModeStart = 29;
    public const int Movable = 30;
    /// <summary>
    /// Uppercase letters sort before lowercase ones, so NPCInitializeComponent (31) and
    /// NPCMoveComponent (32) come before NPComponent (33).
    /// </summary>
    public const int NPCInitialize = 31;
    public const int NPCMove = 32;
    public const int NP = 33;
    public const int Parent = 34;
    public const int PendingUnlock = 35;
    public const int PlaceAddItem = 36;
    public const int PlaceAnimate = 37;
    public const int Place = 38;
    public const int PlaceInitialization = 39;
    public const int PlaceMoveItem = 40;
    public const int PlaceRemoveItem = 41;
    public const int Position = 42;
    public const int Selected = 43;
    public const int Skin = 44;
    public const int SkinInitialize = 45;
    public const int Velocity = 46;
    /// <summary>
    /// This is the highest slot, one less than the 48 entries held by each array below.
    /// </summary>
    public const int View = 47;

    /// <summary>
    /// Holds the name strings by slot; for example, componentNames[Position] is "Position", since
    /// Position is 42.
    /// </summary>
    public static readonly string[] componentNames = {
        "AddStarsPhaseFinish",
        "ChangeLevelPhaseFinish",
        "MissionChecker",
        "OpenSagaMap",
        "PlaceChangeFinish",
        "PlaceInitialize",
        "RewardChecker",
        "TutorialChecker",
        "Animation",
        "Animator",
        "Asset",
        "Attached",
        "Cell",
        "ChangePlace",
        "Consumed",
        "Delay",
        "Destroyed",
        "Direction",
        "Grid",
        "ItemChangeSkin",
        "Item",
        "ItemInitialize",
        "ItemPendingUnlockCheck",
        "ItemPendingUnlock",
        "ItemSelect",
        "ItemState",
        "ItemUpgrade",
        "ItemUpgradeFinish",
        "ItemUpgradeStart",
        "MetaGameModeStart",
        "Movable",
        "NPCInitialize",
        "NPCMove",
        "NP",
        "Parent",
        "PendingUnlock",
        "PlaceAddItem",
        "PlaceAnimate",
        "Place",
        "PlaceInitialization",
        "PlaceMoveItem",
        "PlaceRemoveItem",
        "Position",
        "Selected",
        "Skin",
        "SkinInitialize",
        "Velocity",
        "View"
    };

    /// <summary>
    /// Holds the component types by slot; for example, componentTypes[Cell] is
    /// typeof(Priravex.BSM.CellComponent) at index 12. Adding a component means giving it the same
    /// index here, in componentNames and in its constant. Inserting one before the end moves every
    /// later constant up by one.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(TelleFen.AddStarsPhaseFinishComponent),
        typeof(TelleFen.ChangeLevelPhaseFinishComponent),
        typeof(TelleFen.MissionCheckerComponent),
        typeof(TelleFen.OpenSagaMapComponent),
        typeof(TelleFen.PlaceChangeFinishComponent),
        typeof(TelleFen.PlaceInitializeComponent),
        typeof(TelleFen.RewardCheckerComponent),
        typeof(TelleFen.TutorialCheckerComponent),
        typeof(Priravex.BSM.AnimationComponent),
        typeof(Priravex.BSM.AnimatorComponent),
        typeof(Priravex.BSM.AssetComponent),
        typeof(Priravex.BSM.AttachedComponent),
        typeof(Priravex.BSM.CellComponent),
        typeof(Priravex.BSM.ChangePlaceComponent),
        typeof(Priravex.BSM.ConsumedComponent),
        typeof(Priravex.BSM.DelayComponent),
        typeof(Priravex.BSM.DestroyedComponent),
        typeof(Priravex.BSM.DirectionComponent),
        typeof(Priravex.BSM.GridComponent),
        typeof(Priravex.BSM.ItemChangeSkinComponent),
        typeof(Priravex.BSM.ItemComponent),
        typeof(Priravex.BSM.ItemInitializeComponent),
        typeof(Priravex.BSM.ItemPendingUnlockCheckComponent),
        typeof(Priravex.BSM.ItemPendingUnlockComponent),
        typeof(Priravex.BSM.ItemSelectComponent),
        typeof(Priravex.BSM.ItemStateComponent),
        typeof(Priravex.BSM.ItemUpgradeComponent),
        typeof(Priravex.BSM.ItemUpgradeFinishComponent),
        typeof(Priravex.BSM.ItemUpgradeStartComponent),
        typeof(Priravex.BSM.MetaGameModeStartComponent),
        typeof(Priravex.BSM.MovableComponent),
        typeof(Priravex.BSM.NPCInitializeComponent),
        typeof(Priravex.BSM.NPCMoveComponent),
        typeof(Priravex.BSM.NPComponent),
        typeof(Priravex.BSM.ParentComponent),
        typeof(Priravex.BSM.PendingUnlockComponent),
        typeof(Priravex.BSM.PlaceAddItemComponent),
        typeof(Priravex.BSM.PlaceAnimateComponent),
        typeof(Priravex.BSM.PlaceComponent),
        typeof(Priravex.BSM.PlaceInitializationComponent),
        typeof(Priravex.BSM.PlaceMoveItemComponent),
        typeof(Priravex.BSM.PlaceRemoveItemComponent),
        typeof(Priravex.BSM.PositionComponent),
        typeof(Priravex.BSM.SelectedComponent),
        typeof(Priravex.BSM.SkinComponent),
        typeof(Priravex.BSM.SkinInitializeComponent),
        typeof(Priravex.BSM.VelocityComponent),
        typeof(Priravex.BSM.ViewComponent)
    };
}
