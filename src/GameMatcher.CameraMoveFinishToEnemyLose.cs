public sealed partial class GameMatcher {

    /// <summary>
    /// Returns a cached matcher that accepts any entity holding the CameraMoveFinish component,
    /// whatever other components it has. The object is built on the first read and reused after
    /// that, so every caller shares one instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraMoveFinish {
        get {
            // The static field is null only until the first read, so the matcher is allocated once
            // per process rather than once per access.
            if (_matcherCameraMoveFinish == null) {
                // AllOf is given a single index, so the matcher's whole condition is that this one
                // component is present. The cast to the concrete Matcher type is what makes the
                // componentNames field assignable on the next line.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraMoveFinish);
                // Gives the matcher the component name table, so its ToString prints component
                // names instead of bare numeric indices when groups or matchers are logged.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // The field is written only after componentNames is set, so any later read gets a
                // fully configured matcher.
                _matcherCameraMoveFinish = matcher;
            }
    
            // After the first call this returns the same object each time. Reusing one matcher
            // keeps repeated group lookups from allocating new matchers.
            return _matcherCameraMoveFinish;
        }
    }
    /// <summary>
    /// Same lazy pattern for the CameraService index. An entity matches as soon as it has that
    /// component, with no other component required or excluded.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraService {
        get {
            // A null field means no matcher has been built yet. It is filled once and then
            // short-circuits on later reads.
            if (_matcherCameraService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraService);
                // Names are attached before caching so diagnostic output for this matcher reads as
                // component names rather than an index number.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraService = matcher;
            }
    
            // Hands back the shared cached instance. A fresh matcher is made only on the very
            // first access.
            return _matcherCameraService;
        }
    }
    /// <summary>
    /// Cached single-component matcher for CameraShake, built through AllOf with one index and
    /// reused on every later access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraShake {
        get {
            // First access creates the matcher. Later accesses skip straight to the return.
            if (_matcherCameraShake == null) {
                // The index comes from the GameComponentsLookup constant, so the matcher stays
                // tied to that component even if the lookup's numbering changes.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraShake);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraShake = matcher;
            }
    
            return _matcherCameraShake;
        }
    }
    /// <summary>
    /// Lazily built matcher that accepts entities carrying the CameraShakeListener component. Like
    /// its neighbours, it stores the result in its own static field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CameraShakeListener {
        get {
            if (_matcherCameraShakeListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CameraShakeListener);
                // Without this assignment the matcher would still filter correctly. Only its
                // printed description would fall back to numeric indices.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCameraShakeListener = matcher;
            }
    
            return _matcherCameraShakeListener;
        }
    }
    /// <summary>
    /// Matcher over the Ceil component alone, created on the first read and then returned unchanged
    /// to every caller.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Ceil {
        get {
            if (_matcherCeil == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Ceil);
                // Shares the lookup's name array, letting debugging output label the matched
                // component by name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCeil = matcher;
            }
    
            return _matcherCeil;
        }
    }
    /// <summary>
    /// Single-index AllOf matcher for CellAddTile, cached statically so every system that asks for
    /// it gets the same object.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellAddTile {
        get {
            if (_matcherCellAddTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellAddTile);
                // Configures readable names before the instance becomes visible through the static
                // field.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellAddTile = matcher;
            }
    
            return _matcherCellAddTile;
        }
    }
    /// <summary>
    /// Matcher for the Cell component. Any entity that has it matches, and no other component
    /// affects the result.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Cell {
        get {
            if (_matcherCell == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Cell);
                // Same name-table assignment as the other getters, so this matcher prints with
                // component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCell = matcher;
            }
    
            return _matcherCell;
        }
    }
    /// <summary>
    /// Cached matcher for CellCreate, allocated the first time it is read and shared from then on.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellCreate {
        get {
            if (_matcherCellCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellCreate);
                // The componentNames array is attached to the concrete Matcher, which is why the
                // result of AllOf was cast.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellCreate = matcher;
            }
    
            return _matcherCellCreate;
        }
    }
    /// <summary>
    /// AllOf matcher over the CellDestroy index alone, stored in its own static field after the
    /// first build.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellDestroy {
        get {
            if (_matcherCellDestroy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellDestroy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellDestroy = matcher;
            }
    
            // Returns the one stored matcher. Because the field is static, the same object is
            // shared across all uses in the process.
            return _matcherCellDestroy;
        }
    }
    /// <summary>
    /// Lazily created matcher accepting any entity that holds CellFill.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellFill {
        get {
            if (_matcherCellFill == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellFill);
                // Only diagnostic text depends on this line; matching itself uses the index passed
                // to AllOf.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellFill = matcher;
            }
    
            return _matcherCellFill;
        }
    }
    /// <summary>
    /// Single-component matcher for CellLayer, created once and then reused.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellLayer {
        get {
            if (_matcherCellLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellLayer);
                // Sets readable names on the matcher before it is cached.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellLayer = matcher;
            }
    
            return _matcherCellLayer;
        }
    }
    /// <summary>
    /// Matcher for CellLayerList with the usual build-once, return-cached behaviour.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellLayerList {
        get {
            if (_matcherCellLayerList == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellLayerList);
                // Lets the matcher's string form show the component name rather than its index.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellLayerList = matcher;
            }
    
            return _matcherCellLayerList;
        }
    }
    /// <summary>
    /// Matcher over CellRemoveTile. An entity qualifies as soon as that one component is present.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CellRemoveTile {
        get {
            if (_matcherCellRemoveTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CellRemoveTile);
                // The name table is assigned before the field is set, so cached instances always
                // carry it.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCellRemoveTile = matcher;
            }
    
            return _matcherCellRemoveTile;
        }
    }
    /// <summary>
    /// Cached AllOf matcher for ChangeState, built on first access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ChangeState {
        get {
            if (_matcherChangeState == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ChangeState);
                // Attaches component names for readable logging of this matcher.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherChangeState = matcher;
            }
    
            return _matcherChangeState;
        }
    }
    /// <summary>
    /// Matcher accepting entities that carry ChangingColor, created lazily and shared through a
    /// static field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ChangingColor {
        get {
            if (_matcherChangingColor == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ChangingColor);
                // Same configuration step as every getter here: names first, then caching.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherChangingColor = matcher;
            }
    
            return _matcherChangingColor;
        }
    }
    /// <summary>
    /// Single-index matcher for ChangingColorListener, reused after its first construction.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ChangingColorListener {
        get {
            if (_matcherChangingColorListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ChangingColorListener);
                // Gives printed output the component name instead of a number.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherChangingColorListener = matcher;
            }
    
            return _matcherChangingColorListener;
        }
    }
    /// <summary>
    /// Cached matcher for Character. Only presence of that component is tested; other components do
    /// not matter.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Character {
        get {
            if (_matcherCharacter == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Character);
                // Name assignment happens once, during the first build, and is kept on the cached
                // object.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCharacter = matcher;
            }
    
            return _matcherCharacter;
        }
    }
    /// <summary>
    /// Matcher for CharacterInitialize, allocated only the first time the property is read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CharacterInitialize {
        get {
            if (_matcherCharacterInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CharacterInitialize);
                // Readable names are attached here so diagnostics identify the component.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCharacterInitialize = matcher;
            }
    
            return _matcherCharacterInitialize;
        }
    }
    /// <summary>
    /// AllOf matcher for CharacterService, cached in a static field and returned on each later
    /// read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CharacterService {
        get {
            if (_matcherCharacterService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CharacterService);
                // Sets the name table before the matcher becomes reachable through the cache.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCharacterService = matcher;
            }
    
            return _matcherCharacterService;
        }
    }
    /// <summary>
    /// Single-component matcher for CharacterShow, following the same lazy build-and-cache steps.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CharacterShow {
        get {
            if (_matcherCharacterShow == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CharacterShow);
                // Only affects how the matcher describes itself, not which entities it accepts.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCharacterShow = matcher;
            }
    
            return _matcherCharacterShow;
        }
    }
    /// <summary>
    /// Cached matcher over the ChargeAmount index.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ChargeAmount {
        get {
            if (_matcherChargeAmount == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ChargeAmount);
                // Component names are supplied so the matcher prints by name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherChargeAmount = matcher;
            }
    
            return _matcherChargeAmount;
        }
    }
    /// <summary>
    /// Matcher for CheckMatchEffects, created once and then shared by every caller.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CheckMatchEffects {
        get {
            if (_matcherCheckMatchEffects == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CheckMatchEffects);
                // Configures readable names before storing the instance.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCheckMatchEffects = matcher;
            }
    
            return _matcherCheckMatchEffects;
        }
    }
    /// <summary>
    /// Lazily built AllOf matcher for CheckShooterInventory.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CheckShooterInventory {
        get {
            if (_matcherCheckShooterInventory == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CheckShooterInventory);
                // Attaches the lookup's names for diagnostic output.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCheckShooterInventory = matcher;
            }
    
            return _matcherCheckShooterInventory;
        }
    }
    /// <summary>
    /// Matcher for CleanBoard. Presence of that single component is the whole condition.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CleanBoard {
        get {
            if (_matcherCleanBoard == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CleanBoard);
                // Same name-table step as the surrounding getters.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCleanBoard = matcher;
            }
    
            return _matcherCleanBoard;
        }
    }
    /// <summary>
    /// Cached single-index matcher for CleanBoardWinCondition.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CleanBoardWinCondition {
        get {
            if (_matcherCleanBoardWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CleanBoardWinCondition);
                // Lets logs show this matcher's component by name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCleanBoardWinCondition = matcher;
            }
    
            return _matcherCleanBoardWinCondition;
        }
    }
    /// <summary>
    /// Matcher over ClearColumnsWinCondition, built on first read and then reused.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ClearColumnsWinCondition {
        get {
            if (_matcherClearColumnsWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ClearColumnsWinCondition);
                // Names are assigned before caching so the stored object is complete.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherClearColumnsWinCondition = matcher;
            }
    
            return _matcherClearColumnsWinCondition;
        }
    }
    /// <summary>
    /// Cached matcher for ClearColumnWinCondition. This is a separate index from
    /// ClearColumnsWinCondition, with its own static field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ClearColumnWinCondition {
        get {
            if (_matcherClearColumnWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ClearColumnWinCondition);
                // Attaches readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherClearColumnWinCondition = matcher;
            }
    
            return _matcherClearColumnWinCondition;
        }
    }
    /// <summary>
    /// AllOf matcher for Collected, allocated once and returned on every later access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Collected {
        get {
            if (_matcherCollected == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Collected);
                // Affects only the matcher's printed form.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollected = matcher;
            }
    
            return _matcherCollected;
        }
    }
    /// <summary>
    /// Single-component matcher for CollectTilesWinCondition, lazily cached.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CollectTilesWinCondition {
        get {
            if (_matcherCollectTilesWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CollectTilesWinCondition);
                // Supplies names so diagnostics identify the component.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollectTilesWinCondition = matcher;
            }
    
            return _matcherCollectTilesWinCondition;
        }
    }
    /// <summary>
    /// Matcher accepting entities that carry Collidable, created on first access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Collidable {
        get {
            if (_matcherCollidable == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Collidable);
                // Same configuration step: names set before the field is written.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollidable = matcher;
            }
    
            return _matcherCollidable;
        }
    }
    /// <summary>
    /// Cached matcher over the Collider index, distinct from the Collidable and Collision matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Collider {
        get {
            if (_matcherCollider == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Collider);
                // Gives the matcher readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollider = matcher;
            }
    
            return _matcherCollider;
        }
    }
    /// <summary>
    /// Matcher for Collision, built once and shared through its static field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Collision {
        get {
            if (_matcherCollision == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Collision);
                // Attaches the name table for logging.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollision = matcher;
            }
    
            return _matcherCollision;
        }
    }
    /// <summary>
    /// Lazily created AllOf matcher for Command.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Command {
        get {
            if (_matcherCommand == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Command);
                // Readable names are set before the instance is cached.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCommand = matcher;
            }
    
            return _matcherCommand;
        }
    }
    /// <summary>
    /// Cached single-index matcher for Completed.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Completed {
        get {
            if (_matcherCompleted == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Completed);
                // Lets printed output name the component instead of showing its index.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCompleted = matcher;
            }
    
            return _matcherCompleted;
        }
    }
    /// <summary>
    /// Matcher for ConditionsCreate, created on first read and reused afterward.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ConditionsCreate {
        get {
            if (_matcherConditionsCreate == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ConditionsCreate);
                // Same name-table assignment as elsewhere.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherConditionsCreate = matcher;
            }
    
            return _matcherConditionsCreate;
        }
    }
    /// <summary>
    /// AllOf matcher over ConditionsInitialize, stored statically after the first build.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ConditionsInitialize {
        get {
            if (_matcherConditionsInitialize == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ConditionsInitialize);
                // Configures names before the matcher is exposed through the cache.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherConditionsInitialize = matcher;
            }
    
            return _matcherConditionsInitialize;
        }
    }
    /// <summary>
    /// Cached matcher for Consumed. Any entity with that component matches.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Consumed {
        get {
            if (_matcherConsumed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Consumed);
                // Only diagnostic text depends on this assignment.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherConsumed = matcher;
            }
    
            return _matcherConsumed;
        }
    }
    /// <summary>
    /// Single-component matcher for ContinueLose, built lazily.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ContinueLose {
        get {
            if (_matcherContinueLose == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ContinueLose);
                // Attaches component names for readable output.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherContinueLose = matcher;
            }
    
            return _matcherContinueLose;
        }
    }
    /// <summary>
    /// Matcher for ContinueLoseFinish, with its own cache field separate from ContinueLose.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ContinueLoseFinish {
        get {
            if (_matcherContinueLoseFinish == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ContinueLoseFinish);
                // Names are set before the field is assigned.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherContinueLoseFinish = matcher;
            }
    
            return _matcherContinueLoseFinish;
        }
    }
    /// <summary>
    /// Cached AllOf matcher for CurrentLevelBoard.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CurrentLevelBoard {
        get {
            if (_matcherCurrentLevelBoard == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentLevelBoard);
                // Gives the matcher readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentLevelBoard = matcher;
            }
    
            return _matcherCurrentLevelBoard;
        }
    }
    /// <summary>
    /// Matcher for CurrentVisibleRow, created once and reused.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CurrentVisibleRow {
        get {
            if (_matcherCurrentVisibleRow == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentVisibleRow);
                // Same configuration step as the other getters.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentVisibleRow = matcher;
            }
    
            return _matcherCurrentVisibleRow;
        }
    }
    /// <summary>
    /// Lazily built matcher for CurrentVisibleRowListener.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CurrentVisibleRowListener {
        get {
            if (_matcherCurrentVisibleRowListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CurrentVisibleRowListener);
                // Attaches the name table for diagnostics.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCurrentVisibleRowListener = matcher;
            }
    
            return _matcherCurrentVisibleRowListener;
        }
    }
    /// <summary>
    /// Cached single-index matcher for Damage.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Damage {
        get {
            if (_matcherDamage == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Damage);
                // Lets logs show the component name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamage = matcher;
            }
    
            return _matcherDamage;
        }
    }
    /// <summary>
    /// Matcher for DamagedByIsolatedMatch, built on first read and then shared.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedByIsolatedMatch {
        get {
            if (_matcherDamagedByIsolatedMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedByIsolatedMatch);
                // Names are attached before caching.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedByIsolatedMatch = matcher;
            }
    
            return _matcherDamagedByIsolatedMatch;
        }
    }
    /// <summary>
    /// AllOf matcher over DamagedByMatch, stored in its own static field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedByMatch {
        get {
            if (_matcherDamagedByMatch == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedByMatch);
                // Affects only how the matcher prints.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedByMatch = matcher;
            }
    
            return _matcherDamagedByMatch;
        }
    }
    /// <summary>
    /// Cached matcher for DamagedByPowerUp.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedByPowerUp {
        get {
            if (_matcherDamagedByPowerUp == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedByPowerUp);
                // Supplies readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedByPowerUp = matcher;
            }
    
            return _matcherDamagedByPowerUp;
        }
    }
    /// <summary>
    /// Single-component matcher for DamagedBySpecials, created lazily.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedBySpecials {
        get {
            if (_matcherDamagedBySpecials == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedBySpecials);
                // Same name-table step as the neighbouring getters.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedBySpecials = matcher;
            }
    
            return _matcherDamagedBySpecials;
        }
    }
    /// <summary>
    /// Matcher for Damaged. Only presence of that index is checked, so entities holding the
    /// DamagedBy components do not match unless they also have this one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Damaged {
        get {
            if (_matcherDamaged == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Damaged);
                // Attaches names before the instance is cached.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamaged = matcher;
            }
    
            return _matcherDamaged;
        }
    }
    /// <summary>
    /// Cached matcher for DamagedListener.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedListener {
        get {
            if (_matcherDamagedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedListener);
                // Gives diagnostic output the component name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedListener = matcher;
            }
    
            return _matcherDamagedListener;
        }
    }
    /// <summary>
    /// Matcher for DamagedRemovedListener, separate from DamagedListener, with its own cache.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DamagedRemovedListener {
        get {
            if (_matcherDamagedRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DamagedRemovedListener);
                // Configures readable names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDamagedRemovedListener = matcher;
            }
    
            return _matcherDamagedRemovedListener;
        }
    }
    /// <summary>
    /// Lazily created AllOf matcher for Delay.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Delay {
        get {
            if (_matcherDelay == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Delay);
                // Names are set before the field is written.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDelay = matcher;
            }
    
            return _matcherDelay;
        }
    }
    /// <summary>
    /// Cached matcher over DelayedAddMoves.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DelayedAddMoves {
        get {
            if (_matcherDelayedAddMoves == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DelayedAddMoves);
                // Attaches the name table for logging.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDelayedAddMoves = matcher;
            }
    
            return _matcherDelayedAddMoves;
        }
    }
    /// <summary>
    /// Matcher for DelayedAddMovesRemovedListener, built once and reused.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DelayedAddMovesRemovedListener {
        get {
            if (_matcherDelayedAddMovesRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DelayedAddMovesRemovedListener);
                // Same configuration step as elsewhere.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDelayedAddMovesRemovedListener = matcher;
            }
    
            return _matcherDelayedAddMovesRemovedListener;
        }
    }
    /// <summary>
    /// Single-index matcher for DestroyableBlockerTile.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyableBlockerTile {
        get {
            if (_matcherDestroyableBlockerTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyableBlockerTile);
                // Supplies readable names before caching.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyableBlockerTile = matcher;
            }
    
            return _matcherDestroyableBlockerTile;
        }
    }
    /// <summary>
    /// Cached matcher for DestroyDirectionalLineTile.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyDirectionalLineTile {
        get {
            if (_matcherDestroyDirectionalLineTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyDirectionalLineTile);
                // Lets printed output name the component.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyDirectionalLineTile = matcher;
            }
    
            return _matcherDestroyDirectionalLineTile;
        }
    }
    /// <summary>
    /// AllOf matcher for Destroyed, created on first access and then shared.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                // Attaches component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }
    
            return _matcherDestroyed;
        }
    }
    /// <summary>
    /// Matcher for DestroyLayer, with the usual lazy cache.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyLayer {
        get {
            if (_matcherDestroyLayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyLayer);
                // Names are attached before the instance is stored.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyLayer = matcher;
            }
    
            return _matcherDestroyLayer;
        }
    }
    /// <summary>
    /// Cached single-component matcher for DestroyLineTile.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyLineTile {
        get {
            if (_matcherDestroyLineTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyLineTile);
                // Affects only the matcher's string form.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyLineTile = matcher;
            }
    
            return _matcherDestroyLineTile;
        }
    }
    /// <summary>
    /// Matcher over DestroySameColorTile, built once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroySameColorTile {
        get {
            if (_matcherDestroySameColorTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroySameColorTile);
                // Supplies readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroySameColorTile = matcher;
            }
    
            return _matcherDestroySameColorTile;
        }
    }
    /// <summary>
    /// Cached matcher for DestroyTilesWinCondition.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyTilesWinCondition {
        get {
            if (_matcherDestroyTilesWinCondition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyTilesWinCondition);
                // Same name-table step as the other getters.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyTilesWinCondition = matcher;
            }
    
            return _matcherDestroyTilesWinCondition;
        }
    }
    /// <summary>
    /// Matcher for DestroyVerticalLineTile, separate from the other line-tile matchers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DestroyVerticalLineTile {
        get {
            if (_matcherDestroyVerticalLineTile == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DestroyVerticalLineTile);
                // Attaches names for diagnostics.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyVerticalLineTile = matcher;
            }
    
            return _matcherDestroyVerticalLineTile;
        }
    }
    /// <summary>
    /// Lazily built matcher for DetachableByIsland.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> DetachableByIsland {
        get {
            if (_matcherDetachableByIsland == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.DetachableByIsland);
                // Configures names before caching.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDetachableByIsland = matcher;
            }
    
            return _matcherDetachableByIsland;
        }
    }
    /// <summary>
    /// Cached matcher for Detachable. Entities holding only DetachableByIsland do not match here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Detachable {
        get {
            if (_matcherDetachable == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Detachable);
                // Gives the matcher readable component names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDetachable = matcher;
            }
    
            return _matcherDetachable;
        }
    }
    /// <summary>
    /// Single-index AllOf matcher for Direction.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Direction {
        get {
            if (_matcherDirection == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Direction);
                // Attaches the lookup's names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDirection = matcher;
            }
    
            return _matcherDirection;
        }
    }
    /// <summary>
    /// Matcher for Effect, built on first read and reused afterward.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Effect {
        get {
            if (_matcherEffect == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Effect);
                // Names are set before the static field is assigned.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEffect = matcher;
            }
    
            return _matcherEffect;
        }
    }
    /// <summary>
    /// Cached matcher over EffectService.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EffectService {
        get {
            if (_matcherEffectService == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EffectService);
                // Lets logs show the component name.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEffectService = matcher;
            }
    
            return _matcherEffectService;
        }
    }
    /// <summary>
    /// Matcher for the Empty component. This is still an ordinary AllOf matcher over one index, not
    /// a matcher with no conditions.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Empty {
        get {
            if (_matcherEmpty == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Empty);
                // Supplies readable names.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEmpty = matcher;
            }
    
            return _matcherEmpty;
        }
    }
    /// <summary>
    /// Cached matcher for EmptyListener.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EmptyListener {
        get {
            if (_matcherEmptyListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EmptyListener);
                // Same configuration step as the surrounding getters.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEmptyListener = matcher;
            }
    
            return _matcherEmptyListener;
        }
    }
    /// <summary>
    /// Matcher for EmptyRemovedListener, with its own cache field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EmptyRemovedListener {
        get {
            if (_matcherEmptyRemovedListener == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EmptyRemovedListener);
                // Attaches component names before caching.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEmptyRemovedListener = matcher;
            }
    
            return _matcherEmptyRemovedListener;
        }
    }
    /// <summary>
    /// Cached single-component matcher for EnemyLose, following the same lazy build-once pattern as
    /// every other getter.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyLose {
        get {
            if (_matcherEnemyLose == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EnemyLose);
                // Names are attached before the instance is stored.
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemyLose = matcher;
            }
    
            // Returns the shared EnemyLose matcher.
            return _matcherEnemyLose;
        }
    }
}
