public sealed partial class GameEntity : Entitas.Entity, IActivatedEntity, IConsumedEntity, IDelayEntity, IDestroyedEntity, IFinishedEntity, IGameModeStartEntity, ILifeTimeEntity {

    /// <summary>
    /// Each of these static readonly fields holds one instance of its component type. It is created
    /// once, when GameEntity's static fields are initialized, and is then shared by every
    /// GameEntity, because static fields belong to the type and not to any one entity. Readonly
    /// fixes the reference after initialization but does not freeze the object, so anything written
    /// into one of these instances is seen through every reference to it.
    /// </summary>
    static readonly TelleFen.ActionAppliedComponent actionAppliedComponent = new TelleFen.ActionAppliedComponent();
    /// <summary>
    /// With no access modifier, these fields are private. Even so, every part of the partial
    /// GameEntity class can read them, since partial declarations compile into one type. Code
    /// outside the class cannot reach them. The class also declares IActivatedEntity and
    /// IConsumedEntity, whose names match the activated and consumed instances kept here.
    /// </summary>
    static readonly TelleFen.ActivatedComponent activatedComponent = new TelleFen.ActivatedComponent();
    static readonly TelleFen.ActiveComponent activeComponent = new TelleFen.ActiveComponent();
    static readonly TelleFen.AddMovesTileComponent addMovesTileComponent = new TelleFen.AddMovesTileComponent();
    /// <summary>
    /// AICellVisited and AITileVisited are separate types, each with its own instance, as is the
    /// plain Visited type at the end of the list. A reference taken from one of these fields never
    /// equals one taken from another, because every line here calls new on its own.
    /// </summary>
    static readonly TelleFen.AICellVisitedComponent aICellVisitedComponent = new TelleFen.AICellVisitedComponent();
    static readonly TelleFen.AICleanCellsComponent aICleanCellsComponent = new TelleFen.AICleanCellsComponent();
    static readonly TelleFen.AimComponent aimComponent = new TelleFen.AimComponent();
    static readonly TelleFen.AimingComponent aimingComponent = new TelleFen.AimingComponent();
    static readonly TelleFen.AITileVisitedComponent aITileVisitedComponent = new TelleFen.AITileVisitedComponent();
    static readonly TelleFen.AlmostThereShowedComponent almostThereShowedComponent = new TelleFen.AlmostThereShowedComponent();
    /// <summary>
    /// The four Apply... booster types are distinct classes, so each gets a separate object. The
    /// booster cell and tile entries just below likewise hold separate objects, even though their
    /// names share the booster prefix.
    /// </summary>
    static readonly TelleFen.ApplyButterflyBoosterComponent applyButterflyBoosterComponent = new TelleFen.ApplyButterflyBoosterComponent();
    static readonly TelleFen.ApplyExplosiveBoosterComponent applyExplosiveBoosterComponent = new TelleFen.ApplyExplosiveBoosterComponent();
    static readonly TelleFen.ApplyMovesBoosterComponent applyMovesBoosterComponent = new TelleFen.ApplyMovesBoosterComponent();
    static readonly TelleFen.ApplySpecialActionsComponent applySpecialActionsComponent = new TelleFen.ApplySpecialActionsComponent();
    static readonly TelleFen.BigMatchComponent bigMatchComponent = new TelleFen.BigMatchComponent();
    /// <summary>
    /// BlockerLayer and BlockerTile are different types with different instances. The same holds
    /// for the other Layer pairs further down, such as Golem, Hidden and Hook. Renaming or removing
    /// one member of a pair leaves its sibling's field and object untouched.
    /// </summary>
    static readonly TelleFen.BlockerLayerComponent blockerLayerComponent = new TelleFen.BlockerLayerComponent();
    static readonly TelleFen.BlockerTileComponent blockerTileComponent = new TelleFen.BlockerTileComponent();
    static readonly TelleFen.BoardAccelerateComponent boardAccelerateComponent = new TelleFen.BoardAccelerateComponent();
    static readonly TelleFen.BoardElementComponent boardElementComponent = new TelleFen.BoardElementComponent();
    static readonly TelleFen.BoosterButterflyCellComponent boosterButterflyCellComponent = new TelleFen.BoosterButterflyCellComponent();
    static readonly TelleFen.BoosterExplosiveCellComponent boosterExplosiveCellComponent = new TelleFen.BoosterExplosiveCellComponent();
    static readonly TelleFen.BoostersShowComponent boostersShowComponent = new TelleFen.BoostersShowComponent();
    static readonly TelleFen.BoosterTileComponent boosterTileComponent = new TelleFen.BoosterTileComponent();
    /// <summary>
    /// Static field initializers run in textual order, so these constructors execute top to bottom,
    /// the bound types included. If any constructor throws, the runtime reports a
    /// TypeInitializationException. GameEntity then cannot be used for the rest of the process,
    /// even by code that never touches the failing component.
    /// </summary>
    static readonly TelleFen.BottomBoundComponent bottomBoundComponent = new TelleFen.BottomBoundComponent();
    static readonly TelleFen.BoundsInitializeComponent boundsInitializeComponent = new TelleFen.BoundsInitializeComponent();
    static readonly TelleFen.ButterflyTileComponent butterflyTileComponent = new TelleFen.ButterflyTileComponent();
    /// <summary>
    /// Each new expression in this list runs once per type initialization, however many entities
    /// exist. With a thousand entities there are still exactly 132 of these objects, one per line
    /// from the first field to the last.
    /// </summary>
    static readonly TelleFen.CameraInitializeComponent cameraInitializeComponent = new TelleFen.CameraInitializeComponent();
    static readonly TelleFen.CameraMoveFinishComponent cameraMoveFinishComponent = new TelleFen.CameraMoveFinishComponent();
    static readonly TelleFen.CeilComponent ceilComponent = new TelleFen.CeilComponent();
    static readonly TelleFen.CellComponent cellComponent = new TelleFen.CellComponent();
    static readonly TelleFen.CellLayerComponent cellLayerComponent = new TelleFen.CellLayerComponent();
    static readonly TelleFen.ChangeStateComponent changeStateComponent = new TelleFen.ChangeStateComponent();
    static readonly TelleFen.ChangingColorComponent changingColorComponent = new TelleFen.ChangingColorComponent();
    static readonly TelleFen.CharacterComponent characterComponent = new TelleFen.CharacterComponent();
    static readonly TelleFen.CharacterInitializeComponent characterInitializeComponent = new TelleFen.CharacterInitializeComponent();
    static readonly TelleFen.CharacterShowComponent characterShowComponent = new TelleFen.CharacterShowComponent();
    static readonly TelleFen.CheckMatchEffectsComponent checkMatchEffectsComponent = new TelleFen.CheckMatchEffectsComponent();
    /// <summary>
    /// CheckShooterInventoryComponent and ShooterCheckInventoryComponent, declared further down,
    /// are different types despite their similar words. Their instances are not interchangeable
    /// references, so code using one cannot stand in for the other.
    /// </summary>
    static readonly TelleFen.CheckShooterInventoryComponent checkShooterInventoryComponent = new TelleFen.CheckShooterInventoryComponent();
    static readonly TelleFen.CleanBoardComponent cleanBoardComponent = new TelleFen.CleanBoardComponent();
    static readonly TelleFen.CleanBoardWinConditionComponent cleanBoardWinConditionComponent = new TelleFen.CleanBoardWinConditionComponent();
    static readonly TelleFen.ClearColumnsWinConditionComponent clearColumnsWinConditionComponent = new TelleFen.ClearColumnsWinConditionComponent();
    static readonly TelleFen.CollectedComponent collectedComponent = new TelleFen.CollectedComponent();
    static readonly TelleFen.CollidableComponent collidableComponent = new TelleFen.CollidableComponent();
    static readonly TelleFen.CommandComponent commandComponent = new TelleFen.CommandComponent();
    static readonly TelleFen.CompletedComponent completedComponent = new TelleFen.CompletedComponent();
    static readonly TelleFen.ConditionsCreateComponent conditionsCreateComponent = new TelleFen.ConditionsCreateComponent();
    static readonly TelleFen.ConditionsInitializeComponent conditionsInitializeComponent = new TelleFen.ConditionsInitializeComponent();
    static readonly TelleFen.ConsumedComponent consumedComponent = new TelleFen.ConsumedComponent();
    static readonly TelleFen.ContinueLoseComponent continueLoseComponent = new TelleFen.ContinueLoseComponent();
    /// <summary>
    /// GolemLayer and GolemLayerOpen are separate types, so each has its own instance. Swapping one
    /// for the other means changing the type as well as the field, because each field's declared
    /// type matches the object it is given.
    /// </summary>
    static readonly TelleFen.GolemLayerComponent golemLayerComponent = new TelleFen.GolemLayerComponent();
    static readonly TelleFen.GolemLayerOpenComponent golemLayerOpenComponent = new TelleFen.GolemLayerOpenComponent();
    static readonly TelleFen.HiddenComponent hiddenComponent = new TelleFen.HiddenComponent();
    static readonly TelleFen.HiddenLayerComponent hiddenLayerComponent = new TelleFen.HiddenLayerComponent();
    static readonly TelleFen.HookComponent hookComponent = new TelleFen.HookComponent();
    static readonly TelleFen.HookLayerComponent hookLayerComponent = new TelleFen.HookLayerComponent();
    static readonly TelleFen.HudInitializeComponent hudInitializeComponent = new TelleFen.HudInitializeComponent();
    static readonly TelleFen.InitializeComponent initializeComponent = new TelleFen.InitializeComponent();
    static readonly TelleFen.IslandMatchRuleComponent islandMatchRuleComponent = new TelleFen.IslandMatchRuleComponent();
    static readonly TelleFen.IsolatedMatchedComponent isolatedMatchedComponent = new TelleFen.IsolatedMatchedComponent();
    static readonly TelleFen.LandedComponent landedComponent = new TelleFen.LandedComponent();
    /// <summary>
    /// LayerCountDownSpecialActions, MovesCountDownLayer and the Tile...SpecialActions types lower
    /// down share words but are distinct classes. Each one keeps its own shared object here.
    /// </summary>
    static readonly TelleFen.LayerCountDownSpecialActionsComponent layerCountDownSpecialActionsComponent = new TelleFen.LayerCountDownSpecialActionsComponent();
    static readonly TelleFen.LayerDestroyedComponent layerDestroyedComponent = new TelleFen.LayerDestroyedComponent();
    static readonly TelleFen.LeftBoundComponent leftBoundComponent = new TelleFen.LeftBoundComponent();
    static readonly TelleFen.LevelFinishComponent levelFinishComponent = new TelleFen.LevelFinishComponent();
    static readonly TelleFen.LevelInitializeComponent levelInitializeComponent = new TelleFen.LevelInitializeComponent();
    static readonly TelleFen.LevelLoseComponent levelLoseComponent = new TelleFen.LevelLoseComponent();
    static readonly TelleFen.LevelWinComponent levelWinComponent = new TelleFen.LevelWinComponent();
    /// <summary>
    /// The seven MatchedBy... types each get a separate instance. A reference check can therefore
    /// tell which one is held, as no two of these fields share an object.
    /// </summary>
    static readonly TelleFen.MatchedByAnyComponent matchedByAnyComponent = new TelleFen.MatchedByAnyComponent();
    static readonly TelleFen.MatchedByColorComponent matchedByColorComponent = new TelleFen.MatchedByColorComponent();
    static readonly TelleFen.MatchedByNeighboursComponent matchedByNeighboursComponent = new TelleFen.MatchedByNeighboursComponent();
    static readonly TelleFen.MatchedByNoneComponent matchedByNoneComponent = new TelleFen.MatchedByNoneComponent();
    static readonly TelleFen.MatchedBySourceComponent matchedBySourceComponent = new TelleFen.MatchedBySourceComponent();
    static readonly TelleFen.MatchedByTypeAndColorComponent matchedByTypeAndColorComponent = new TelleFen.MatchedByTypeAndColorComponent();
    static readonly TelleFen.MatchedByTypeComponent matchedByTypeComponent = new TelleFen.MatchedByTypeComponent();
    static readonly TelleFen.MatchFinderBlockerComponent matchFinderBlockerComponent = new TelleFen.MatchFinderBlockerComponent();
    /// <summary>
    /// MimeticTile and MimeticV2Tile are two independent types in this list, each with its own
    /// instance. Changing the constructor of one does not affect the other.
    /// </summary>
    static readonly TelleFen.MimeticTileComponent mimeticTileComponent = new TelleFen.MimeticTileComponent();
    static readonly TelleFen.MimeticV2TileComponent mimeticV2TileComponent = new TelleFen.MimeticV2TileComponent();
    static readonly TelleFen.MissionCheckComponent missionCheckComponent = new TelleFen.MissionCheckComponent();
    static readonly TelleFen.MoreLessTileComponent moreLessTileComponent = new TelleFen.MoreLessTileComponent();
    static readonly TelleFen.MovableComponent movableComponent = new TelleFen.MovableComponent();
    static readonly TelleFen.MovesCountDownLayerComponent movesCountDownLayerComponent = new TelleFen.MovesCountDownLayerComponent();
    static readonly TelleFen.MovesLoseConditionComponent movesLoseConditionComponent = new TelleFen.MovesLoseConditionComponent();
    static readonly TelleFen.MovingToBoardPositionComponent movingToBoardPositionComponent = new TelleFen.MovingToBoardPositionComponent();
    static readonly TelleFen.MultipleLayerComponent multipleLayerComponent = new TelleFen.MultipleLayerComponent();
    static readonly TelleFen.NextBoardInitializeComponent nextBoardInitializeComponent = new TelleFen.NextBoardInitializeComponent();
    static readonly TelleFen.NonAttachableComponent nonAttachableComponent = new TelleFen.NonAttachableComponent();
    /// <summary>
    /// NotReady, like every entry here, is built with a parameterless constructor. Each listed type
    /// must have one that is accessible from GameEntity, or the declaration does not compile.
    /// </summary>
    static readonly TelleFen.NotReadyComponent notReadyComponent = new TelleFen.NotReadyComponent();
    static readonly TelleFen.PartyTimeComponent partyTimeComponent = new TelleFen.PartyTimeComponent();
    static readonly TelleFen.PartyTimeTileComponent partyTimeTileComponent = new TelleFen.PartyTimeTileComponent();
    static readonly TelleFen.PowerUpAimHelperComponent powerUpAimHelperComponent = new TelleFen.PowerUpAimHelperComponent();
    static readonly TelleFen.PowerUpAimHelperCreatorComponent powerUpAimHelperCreatorComponent = new TelleFen.PowerUpAimHelperCreatorComponent();
    static readonly TelleFen.PowerUpTileComponent powerUpTileComponent = new TelleFen.PowerUpTileComponent();
    static readonly TelleFen.RechargablePowerUpComponent rechargablePowerUpComponent = new TelleFen.RechargablePowerUpComponent();
    static readonly TelleFen.RescueTileComponent rescueTileComponent = new TelleFen.RescueTileComponent();
    static readonly TelleFen.RescueTileInitializeComponent rescueTileInitializeComponent = new TelleFen.RescueTileInitializeComponent();
    static readonly TelleFen.RightBoundComponent rightBoundComponent = new TelleFen.RightBoundComponent();
    static readonly TelleFen.SelectedComponent selectedComponent = new TelleFen.SelectedComponent();
    /// <summary>
    /// The shooter entries (aim cancel, check inventory, hide, initialize, refresh, show, tile) are
    /// seven separate types. Their constructors all run during the same static initialization pass
    /// as every other entry.
    /// </summary>
    static readonly TelleFen.ShooterAimCancelComponent shooterAimCancelComponent = new TelleFen.ShooterAimCancelComponent();
    static readonly TelleFen.ShooterCheckInventoryComponent shooterCheckInventoryComponent = new TelleFen.ShooterCheckInventoryComponent();
    static readonly TelleFen.ShooterHideComponent shooterHideComponent = new TelleFen.ShooterHideComponent();
    static readonly TelleFen.ShooterInitializeComponent shooterInitializeComponent = new TelleFen.ShooterInitializeComponent();
    static readonly TelleFen.ShooterRefreshComponent shooterRefreshComponent = new TelleFen.ShooterRefreshComponent();
    static readonly TelleFen.ShooterShowComponent shooterShowComponent = new TelleFen.ShooterShowComponent();
    static readonly TelleFen.ShooterTileComponent shooterTileComponent = new TelleFen.ShooterTileComponent();
    static readonly TelleFen.ShowMoreInventoryBoosterComponent showMoreInventoryBoosterComponent = new TelleFen.ShowMoreInventoryBoosterComponent();
    static readonly TelleFen.ShowPopulatingEffectComponent showPopulatingEffectComponent = new TelleFen.ShowPopulatingEffectComponent();
    static readonly TelleFen.ShowTileComponent showTileComponent = new TelleFen.ShowTileComponent();
    static readonly TelleFen.SourceComponent sourceComponent = new TelleFen.SourceComponent();
    static readonly TelleFen.SpecialActionsComponent specialActionsComponent = new TelleFen.SpecialActionsComponent();
    static readonly TelleFen.SpecialMatchRuleComponent specialMatchRuleComponent = new TelleFen.SpecialMatchRuleComponent();
    static readonly TelleFen.SpecialTileComponent specialTileComponent = new TelleFen.SpecialTileComponent();
    /// <summary>
    /// Stage, StageElement and StageInitialize are distinct types, so each gets a separate object.
    /// Stage-level and element-level uses never share a reference through these fields.
    /// </summary>
    static readonly TelleFen.StageComponent stageComponent = new TelleFen.StageComponent();
    static readonly TelleFen.StageElementComponent stageElementComponent = new TelleFen.StageElementComponent();
    static readonly TelleFen.StageInitializeComponent stageInitializeComponent = new TelleFen.StageInitializeComponent();
    static readonly TelleFen.SwitchBoardComponent switchBoardComponent = new TelleFen.SwitchBoardComponent();
    static readonly TelleFen.SwitchTargetReachedComponent switchTargetReachedComponent = new TelleFen.SwitchTargetReachedComponent();
    static readonly TelleFen.SyncComponent syncComponent = new TelleFen.SyncComponent();
    static readonly TelleFen.TargetReachedComponent targetReachedComponent = new TelleFen.TargetReachedComponent();
    /// <summary>
    /// TileChange, TileChangeColor and TileChangeDirection are three unrelated entries as far as
    /// this list shows. Each field is typed as exactly its own class, so none of them can hold an
    /// instance of another.
    /// </summary>
    static readonly TelleFen.TileChangeColorComponent tileChangeColorComponent = new TelleFen.TileChangeColorComponent();
    static readonly TelleFen.TileChangeComponent tileChangeComponent = new TelleFen.TileChangeComponent();
    static readonly TelleFen.TileChangeDirectionComponent tileChangeDirectionComponent = new TelleFen.TileChangeDirectionComponent();
    static readonly TelleFen.TileCollectorZoneShowComponent tileCollectorZoneShowComponent = new TelleFen.TileCollectorZoneShowComponent();
    static readonly TelleFen.TileDirectionalSpecialActionsComponent tileDirectionalSpecialActionsComponent = new TelleFen.TileDirectionalSpecialActionsComponent();
    static readonly TelleFen.TileLayerComponent tileLayerComponent = new TelleFen.TileLayerComponent();
    static readonly TelleFen.TileMoreLessSpecialActionsComponent tileMoreLessSpecialActionsComponent = new TelleFen.TileMoreLessSpecialActionsComponent();
    static readonly TelleFen.TopBoundComponent topBoundComponent = new TelleFen.TopBoundComponent();
    static readonly TelleFen.VisibleComponent visibleComponent = new TelleFen.VisibleComponent();
    static readonly TelleFen.VisitedComponent visitedComponent = new TelleFen.VisitedComponent();
    /// <summary>
    /// Here the type is named WaitingForDelayedMatch, without the Component suffix, while the field
    /// adds it. A search by the field-style name will not find the type, and a search by the type
    /// name will not find the field.
    /// </summary>
    static readonly TelleFen.WaitingForDelayedMatch waitingForDelayedMatchComponent = new TelleFen.WaitingForDelayedMatch();
    static readonly TelleFen.WinConditionCellComponent winConditionCellComponent = new TelleFen.WinConditionCellComponent();
    static readonly TelleFen.WinConditionEffectComponent winConditionEffectComponent = new TelleFen.WinConditionEffectComponent();
    /// <summary>
    /// This is the last entry. A new one must name a TelleFen type with an accessible parameterless
    /// constructor. Its constructor will run during GameEntity's static initialization, at the
    /// point in the order where its line is placed.
    /// </summary>
    static readonly TelleFen.YouDidItComponent youDidItComponent = new TelleFen.YouDidItComponent();
}
