public sealed partial class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// Sizes each entity for GameComponentsLookup.TotalComponents components and starts entity
    /// creation indices at 0. The context is named Game, with its component names and types for
    /// messages, and every entity gets a SafeAERC reference counter.
    /// </summary>
    public GameContext()
        : base(
            GameComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Game",
                GameComponentsLookup.componentNames,
                GameComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity)
        ) {
    }

    /// <summary>
    /// Finds the one AimHelper entity through the context's group. GetSingleEntity returns null
    /// when none exists and throws when there are two or more.
    /// </summary>
    public GameEntity aimHelperEntity { get { return GetGroup(GameMatcher.AimHelper).GetSingleEntity(); } }
    /// <summary>
    /// False with no AimHelper entity; with more than one, it throws from the getter instead of
    /// answering.
    /// </summary>
    public bool hasAimHelper { get { return aimHelperEntity != null; } }

    /// <summary>
    /// Creates a fresh entity and adds AimHelper to it. It refuses with an EntitasException when
    /// one already exists, keeping this component on a single entity.
    /// </summary>
    public GameEntity SetAimHelper(float newRadius, int newRange) {
        if (hasAimHelper) {
            throw new Entitas.EntitasException("Could not set AimHelper!\n" + this + " already has an entity with TelleFen.AimHelperComponent!",
                "You should check if the context already has a aimHelperEntity before setting it or use context.ReplaceAimHelper().");
        }
        // Only reached when no AimHelper entity exists, so the new entity is the only one.
        var entity = CreateEntity();
        entity.AddAimHelper(newRadius, newRange);
        return entity;
    }

    /// <summary>
    /// Set-or-replace: the first call creates the entity through SetAimHelper, and later calls
    /// replace the component on that same entity, so repeated calls never add a second one.
    /// </summary>
    public void ReplaceAimHelper(float newRadius, int newRange) {
        var entity = aimHelperEntity;
        if (entity == null) {
            entity = SetAimHelper(newRadius, newRange);
        } else {
            // Replacing in place keeps the same entity, so code holding aimHelperEntity still sees
            // the new radius and range.
            entity.ReplaceAimHelper(newRadius, newRange);
        }
    }

    /// <summary>
    /// Most service blocks below repeat this shape: a single-entity lookup, a component reader, a
    /// presence check, a Set that throws on a duplicate and a Replace that creates or overwrites.
    /// </summary>
    public GameEntity analyticsServiceEntity { get { return GetGroup(GameMatcher.AnalyticsService).GetSingleEntity(); } }
    /// <summary>
    /// Reads through the entity, so with no AnalyticsService entity this throws a
    /// NullReferenceException; test hasAnalyticsService first.
    /// </summary>
    public Priravex.BSM.AnalyticsServiceComponent analyticsService { get { return analyticsServiceEntity.analyticsService; } }
    public bool hasAnalyticsService { get { return analyticsServiceEntity != null; } }

    /// <summary>
    /// No null check on newInstance happens here; the value goes straight to AddAnalyticsService.
    /// </summary>
    public GameEntity SetAnalyticsService(Priravex.BSM.IAnalyticsService newInstance) {
        if (hasAnalyticsService) {
            throw new Entitas.EntitasException("Could not set AnalyticsService!\n" + this + " already has an entity with Priravex.BSM.AnalyticsServiceComponent!",
                "You should check if the context already has a analyticsServiceEntity before setting it or use context.ReplaceAnalyticsService().");
        }
        var entity = CreateEntity();
        entity.AddAnalyticsService(newInstance);
        return entity;
    }

    /// <summary>
    /// Example: called twice with services A then B, the context ends with one AnalyticsService
    /// entity holding B.
    /// </summary>
    public void ReplaceAnalyticsService(Priravex.BSM.IAnalyticsService newInstance) {
        var entity = analyticsServiceEntity;
        if (entity == null) {
            entity = SetAnalyticsService(newInstance);
        } else {
            entity.ReplaceAnalyticsService(newInstance);
        }
    }

    /// <summary>
    /// Returns null when no ApplicationService entity exists, so callers must null-check before
    /// using it.
    /// </summary>
    public GameEntity applicationServiceEntity { get { return GetGroup(GameMatcher.ApplicationService).GetSingleEntity(); } }
    public bool hasApplicationService { get { return applicationServiceEntity != null; } }

    /// <summary>
    /// Throws before creating anything, so a failed call leaves the context unchanged.
    /// </summary>
    public GameEntity SetApplicationService(TelleFen.IApplicationService newInstance) {
        if (hasApplicationService) {
            throw new Entitas.EntitasException("Could not set ApplicationService!\n" + this + " already has an entity with TelleFen.ApplicationServiceComponent!",
                "You should check if the context already has a applicationServiceEntity before setting it or use context.ReplaceApplicationService().");
        }
        var entity = CreateEntity();
        entity.AddApplicationService(newInstance);
        return entity;
    }

    /// <summary>
    /// Never throws for a missing entity; it falls back to SetApplicationService, which then cannot
    /// hit its duplicate check.
    /// </summary>
    public void ReplaceApplicationService(TelleFen.IApplicationService newInstance) {
        var entity = applicationServiceEntity;
        if (entity == null) {
            entity = SetApplicationService(newInstance);
        } else {
            entity.ReplaceApplicationService(newInstance);
        }
    }

    /// <summary>
    /// Each call resolves the group again through GetGroup, which hands back the context's cached
    /// group for this matcher.
    /// </summary>
    public GameEntity boardServiceEntity { get { return GetGroup(GameMatcher.BoardService).GetSingleEntity(); } }
    public TelleFen.BoardServiceComponent boardService { get { return boardServiceEntity.boardService; } }
    public bool hasBoardService { get { return boardServiceEntity != null; } }

    /// <summary>
    /// Creating the BoardService entity triggers any collectors watching BoardService additions.
    /// </summary>
    public GameEntity SetBoardService(TelleFen.IBoardService newInstance) {
        if (hasBoardService) {
            throw new Entitas.EntitasException("Could not set BoardService!\n" + this + " already has an entity with TelleFen.BoardServiceComponent!",
                "You should check if the context already has a boardServiceEntity before setting it or use context.ReplaceBoardService().");
        }
        // The new entity gets BoardService only; callers can add other components to the returned
        // entity.
        var entity = CreateEntity();
        entity.AddBoardService(newInstance);
        return entity;
    }

    /// <summary>
    /// Replacing keeps the entity's identity, so references to boardServiceEntity stay valid.
    /// </summary>
    public void ReplaceBoardService(TelleFen.IBoardService newInstance) {
        var entity = boardServiceEntity;
        if (entity == null) {
            entity = SetBoardService(newInstance);
        } else {
            entity.ReplaceBoardService(newInstance);
        }
    }

    /// <summary>
    /// Read-only access to the single Camera entity; reading camera with none present throws a
    /// NullReferenceException.
    /// </summary>
    public GameEntity cameraEntity { get { return GetGroup(GameMatcher.Camera).GetSingleEntity(); } }
    public TelleFen.CameraComponent camera { get { return cameraEntity.camera; } }
    public bool hasCamera { get { return cameraEntity != null; } }

    /// <summary>
    /// The camera service is tracked on its own entity, separate from the Camera entity above,
    /// unless both components are added to one entity.
    /// </summary>
    public GameEntity cameraServiceEntity { get { return GetGroup(GameMatcher.CameraService).GetSingleEntity(); } }
    public TelleFen.CameraServiceComponent cameraService { get { return cameraServiceEntity.cameraService; } }
    public bool hasCameraService { get { return cameraServiceEntity != null; } }

    /// <summary>
    /// Throws if a CameraService entity exists, even one that also carries other components.
    /// </summary>
    public GameEntity SetCameraService(TelleFen.ICameraService newInstance) {
        if (hasCameraService) {
            throw new Entitas.EntitasException("Could not set CameraService!\n" + this + " already has an entity with TelleFen.CameraServiceComponent!",
                "You should check if the context already has a cameraServiceEntity before setting it or use context.ReplaceCameraService().");
        }
        var entity = CreateEntity();
        entity.AddCameraService(newInstance);
        return entity;
    }

    /// <summary>
    /// Swaps the service on the existing entity, or creates the entity when there is none.
    /// </summary>
    public void ReplaceCameraService(TelleFen.ICameraService newInstance) {
        var entity = cameraServiceEntity;
        if (entity == null) {
            entity = SetCameraService(newInstance);
        } else {
            entity.ReplaceCameraService(newInstance);
        }
    }

    /// <summary>
    /// The CurrentLevelBoard entity carries one string, set through newCurrentBoardId.
    /// </summary>
    public GameEntity currentLevelBoardEntity { get { return GetGroup(GameMatcher.CurrentLevelBoard).GetSingleEntity(); } }
    public TelleFen.CurrentLevelBoardComponent currentLevelBoard { get { return currentLevelBoardEntity.currentLevelBoard; } }
    public bool hasCurrentLevelBoard { get { return currentLevelBoardEntity != null; } }

    /// <summary>
    /// An empty or null id is not rejected here; the string is passed on unchanged.
    /// </summary>
    public GameEntity SetCurrentLevelBoard(string newCurrentBoardId) {
        if (hasCurrentLevelBoard) {
            throw new Entitas.EntitasException("Could not set CurrentLevelBoard!\n" + this + " already has an entity with TelleFen.CurrentLevelBoardComponent!",
                "You should check if the context already has a currentLevelBoardEntity before setting it or use context.ReplaceCurrentLevelBoard().");
        }
        var entity = CreateEntity();
        entity.AddCurrentLevelBoard(newCurrentBoardId);
        return entity;
    }

    /// <summary>
    /// Example: ReplaceCurrentLevelBoard("b1") on an empty context creates the entity; a following
    /// ReplaceCurrentLevelBoard("b2") overwrites it, leaving one entity with "b2".
    /// </summary>
    public void ReplaceCurrentLevelBoard(string newCurrentBoardId) {
        var entity = currentLevelBoardEntity;
        if (entity == null) {
            entity = SetCurrentLevelBoard(newCurrentBoardId);
        } else {
            entity.ReplaceCurrentLevelBoard(newCurrentBoardId);
        }
    }

    /// <summary>
    /// Same single-entity rules as the services above, for the effect service.
    /// </summary>
    public GameEntity effectServiceEntity { get { return GetGroup(GameMatcher.EffectService).GetSingleEntity(); } }
    public TelleFen.EffectServiceComponent effectService { get { return effectServiceEntity.effectService; } }
    public bool hasEffectService { get { return effectServiceEntity != null; } }

    public GameEntity SetEffectService(TelleFen.IEffectService newInstance) {
        if (hasEffectService) {
            throw new Entitas.EntitasException("Could not set EffectService!\n" + this + " already has an entity with TelleFen.EffectServiceComponent!",
                "You should check if the context already has a effectServiceEntity before setting it or use context.ReplaceEffectService().");
        }
        var entity = CreateEntity();
        entity.AddEffectService(newInstance);
        return entity;
    }

    /// <summary>
    /// Can be called at startup and again later; either way, one EffectService entity remains.
    /// </summary>
    public void ReplaceEffectService(TelleFen.IEffectService newInstance) {
        var entity = effectServiceEntity;
        if (entity == null) {
            entity = SetEffectService(newInstance);
        } else {
            entity.ReplaceEffectService(newInstance);
        }
    }

    /// <summary>
    /// Level bundles four values on one entity: a level id, a list of board ids and two entity
    /// references.
    /// </summary>
    public GameEntity levelEntity { get { return GetGroup(GameMatcher.Level).GetSingleEntity(); } }
    public TelleFen.LevelComponent level { get { return levelEntity.level; } }
    public bool hasLevel { get { return levelEntity != null; } }

    /// <summary>
    /// All four arguments go unchecked to AddLevel; null lists or entities are accepted at this
    /// point.
    /// </summary>
    public GameEntity SetLevel(string newLevelId, System.Collections.Generic.List<string> newBoardIds, GameEntity newActiveBoardEntity, GameEntity newNextBoardEntity) {
        // The duplicate check runs through levelEntity, so if two Level entities already exist, it
        // throws from GetSingleEntity instead.
        if (hasLevel) {
            throw new Entitas.EntitasException("Could not set Level!\n" + this + " already has an entity with TelleFen.LevelComponent!",
                "You should check if the context already has a levelEntity before setting it or use context.ReplaceLevel().");
        }
        var entity = CreateEntity();
        entity.AddLevel(newLevelId, newBoardIds, newActiveBoardEntity, newNextBoardEntity);
        return entity;
    }

    /// <summary>
    /// Replacing rewrites all four values at once; to change only one, pass the current values of
    /// the others back in.
    /// </summary>
    public void ReplaceLevel(string newLevelId, System.Collections.Generic.List<string> newBoardIds, GameEntity newActiveBoardEntity, GameEntity newNextBoardEntity) {
        var entity = levelEntity;
        if (entity == null) {
            entity = SetLevel(newLevelId, newBoardIds, newActiveBoardEntity, newNextBoardEntity);
        } else {
            entity.ReplaceLevel(newLevelId, newBoardIds, newActiveBoardEntity, newNextBoardEntity);
        }
    }

    /// <summary>
    /// Null when no LevelService entity exists.
    /// </summary>
    public GameEntity levelServiceEntity { get { return GetGroup(GameMatcher.LevelService).GetSingleEntity(); } }
    public TelleFen.LevelServiceComponent levelService { get { return levelServiceEntity.levelService; } }
    public bool hasLevelService { get { return levelServiceEntity != null; } }

    public GameEntity SetLevelService(TelleFen.ILevelService newInstance) {
        if (hasLevelService) {
            throw new Entitas.EntitasException("Could not set LevelService!\n" + this + " already has an entity with TelleFen.LevelServiceComponent!",
                "You should check if the context already has a levelServiceEntity before setting it or use context.ReplaceLevelService().");
        }
        var entity = CreateEntity();
        entity.AddLevelService(newInstance);
        return entity;
    }

    /// <summary>
    /// Creates or overwrites the LevelService, independent of the Level entity, which has its own
    /// setter.
    /// </summary>
    public void ReplaceLevelService(TelleFen.ILevelService newInstance) {
        var entity = levelServiceEntity;
        if (entity == null) {
            entity = SetLevelService(newInstance);
        } else {
            entity.ReplaceLevelService(newInstance);
        }
    }

    /// <summary>
    /// Reading matchCount throws a NullReferenceException when no MatchCount entity exists, and the
    /// lookup throws when several do.
    /// </summary>
    public GameEntity matchCountEntity { get { return GetGroup(GameMatcher.MatchCount).GetSingleEntity(); } }
    public TelleFen.MatchCountComponent matchCount { get { return matchCountEntity.matchCount; } }

    /// <summary>
    /// MatchesFinderService uses the same Set and Replace rules as the other services.
    /// </summary>
    public GameEntity matchesFinderServiceEntity { get { return GetGroup(GameMatcher.MatchesFinderService).GetSingleEntity(); } }
    public TelleFen.MatchesFinderServiceComponent matchesFinderService { get { return matchesFinderServiceEntity.matchesFinderService; } }
    public bool hasMatchesFinderService { get { return matchesFinderServiceEntity != null; } }

    public GameEntity SetMatchesFinderService(TelleFen.IMatchesFinderService newInstance) {
        if (hasMatchesFinderService) {
            throw new Entitas.EntitasException("Could not set MatchesFinderService!\n" + this + " already has an entity with TelleFen.MatchesFinderServiceComponent!",
                "You should check if the context already has a matchesFinderServiceEntity before setting it or use context.ReplaceMatchesFinderService().");
        }
        var entity = CreateEntity();
        entity.AddMatchesFinderService(newInstance);
        return entity;
    }

    public void ReplaceMatchesFinderService(TelleFen.IMatchesFinderService newInstance) {
        var entity = matchesFinderServiceEntity;
        if (entity == null) {
            entity = SetMatchesFinderService(newInstance);
        } else {
            entity.ReplaceMatchesFinderService(newInstance);
        }
    }

    /// <summary>
    /// Null when no PhysicService entity exists; physicService then throws on read.
    /// </summary>
    public GameEntity physicServiceEntity { get { return GetGroup(GameMatcher.PhysicService).GetSingleEntity(); } }
    public TelleFen.PhysicServiceComponent physicService { get { return physicServiceEntity.physicService; } }
    public bool hasPhysicService { get { return physicServiceEntity != null; } }

    public GameEntity SetPhysicService(TelleFen.IPhysicsService newInstance) {
        if (hasPhysicService) {
            throw new Entitas.EntitasException("Could not set PhysicService!\n" + this + " already has an entity with TelleFen.PhysicServiceComponent!",
                "You should check if the context already has a physicServiceEntity before setting it or use context.ReplacePhysicService().");
        }
        var entity = CreateEntity();
        entity.AddPhysicService(newInstance);
        return entity;
    }

    public void ReplacePhysicService(TelleFen.IPhysicsService newInstance) {
        var entity = physicServiceEntity;
        if (entity == null) {
            entity = SetPhysicService(newInstance);
        } else {
            entity.ReplacePhysicService(newInstance);
        }
    }

    /// <summary>
    /// Null when no PowerUpService entity exists.
    /// </summary>
    public GameEntity powerUpServiceEntity { get { return GetGroup(GameMatcher.PowerUpService).GetSingleEntity(); } }
    public TelleFen.PowerUpServiceComponent powerUpService { get { return powerUpServiceEntity.powerUpService; } }
    public bool hasPowerUpService { get { return powerUpServiceEntity != null; } }

    /// <summary>
    /// Throws on a second PowerUpService instead of overwriting; use ReplacePowerUpService to swap
    /// the instance.
    /// </summary>
    public GameEntity SetPowerUpService(TelleFen.IPowerUpService newInstance) {
        if (hasPowerUpService) {
            throw new Entitas.EntitasException("Could not set PowerUpService!\n" + this + " already has an entity with TelleFen.PowerUpServiceComponent!",
                "You should check if the context already has a powerUpServiceEntity before setting it or use context.ReplacePowerUpService().");
        }
        var entity = CreateEntity();
        entity.AddPowerUpService(newInstance);
        return entity;
    }

    public void ReplacePowerUpService(TelleFen.IPowerUpService newInstance) {
        var entity = powerUpServiceEntity;
        if (entity == null) {
            entity = SetPowerUpService(newInstance);
        } else {
            entity.ReplacePowerUpService(newInstance);
        }
    }

    public GameEntity scoreServiceEntity { get { return GetGroup(GameMatcher.ScoreService).GetSingleEntity(); } }
    public TelleFen.ScoreServiceComponent scoreService { get { return scoreServiceEntity.scoreService; } }
    public bool hasScoreService { get { return scoreServiceEntity != null; } }

    public GameEntity SetScoreService(TelleFen.IScoreService newInstance) {
        if (hasScoreService) {
            throw new Entitas.EntitasException("Could not set ScoreService!\n" + this + " already has an entity with TelleFen.ScoreServiceComponent!",
                "You should check if the context already has a scoreServiceEntity before setting it or use context.ReplaceScoreService().");
        }
        // CreateEntity may hand back a pooled entity from the context, but it starts with no
        // components, so only ScoreService is on it.
        var entity = CreateEntity();
        entity.AddScoreService(newInstance);
        return entity;
    }

    /// <summary>
    /// Falls back to SetScoreService only when no ScoreService entity exists, so its exception
    /// cannot fire from here.
    /// </summary>
    public void ReplaceScoreService(TelleFen.IScoreService newInstance) {
        var entity = scoreServiceEntity;
        if (entity == null) {
            entity = SetScoreService(newInstance);
        } else {
            entity.ReplaceScoreService(newInstance);
        }
    }

    /// <summary>
    /// SelectedEntity and Shooter are read-only lookups here; each returns null or throws by the
    /// same GetSingleEntity rules.
    /// </summary>
    public GameEntity selectedEntityEntity { get { return GetGroup(GameMatcher.SelectedEntity).GetSingleEntity(); } }
    public TelleFen.SelectedEntityComponent selectedEntity { get { return selectedEntityEntity.selectedEntity; } }
    public bool hasSelectedEntity { get { return selectedEntityEntity != null; } }

    public GameEntity shooterEntity { get { return GetGroup(GameMatcher.Shooter).GetSingleEntity(); } }
    public TelleFen.ShooterComponent shooter { get { return shooterEntity.shooter; } }
    public bool hasShooter { get { return shooterEntity != null; } }

    public GameEntity shooterServiceEntity { get { return GetGroup(GameMatcher.ShooterService).GetSingleEntity(); } }
    public TelleFen.ShooterServiceComponent shooterService { get { return shooterServiceEntity.shooterService; } }
    public bool hasShooterService { get { return shooterServiceEntity != null; } }

    public GameEntity SetShooterService(TelleFen.IShooterService newInstance) {
        if (hasShooterService) {
            throw new Entitas.EntitasException("Could not set ShooterService!\n" + this + " already has an entity with TelleFen.ShooterServiceComponent!",
                "You should check if the context already has a shooterServiceEntity before setting it or use context.ReplaceShooterService().");
        }
        var entity = CreateEntity();
        entity.AddShooterService(newInstance);
        return entity;
    }

    /// <summary>
    /// Example: with a ShooterService entity present, ReplaceShooterService(s2) keeps that entity
    /// and stores s2 on it.
    /// </summary>
    public void ReplaceShooterService(TelleFen.IShooterService newInstance) {
        var entity = shooterServiceEntity;
        if (entity == null) {
            entity = SetShooterService(newInstance);
        } else {
            entity.ReplaceShooterService(newInstance);
        }
    }

    public GameEntity soundServiceEntity { get { return GetGroup(GameMatcher.SoundService).GetSingleEntity(); } }
    public TelleFen.SoundServiceComponent soundService { get { return soundServiceEntity.soundService; } }
    public bool hasSoundService { get { return soundServiceEntity != null; } }

    public GameEntity SetSoundService(TelleFen.ISoundService newInstance) {
        if (hasSoundService) {
            throw new Entitas.EntitasException("Could not set SoundService!\n" + this + " already has an entity with TelleFen.SoundServiceComponent!",
                "You should check if the context already has a soundServiceEntity before setting it or use context.ReplaceSoundService().");
        }
        // The returned entity lets the caller attach further components beside SoundService.
        var entity = CreateEntity();
        entity.AddSoundService(newInstance);
        return entity;
    }

    public void ReplaceSoundService(TelleFen.ISoundService newInstance) {
        var entity = soundServiceEntity;
        if (entity == null) {
            entity = SetSoundService(newInstance);
        } else {
            entity.ReplaceSoundService(newInstance);
        }
    }

    /// <summary>
    /// TimeService is located through the same group lookup; its getter throws if there are two
    /// TimeService entities.
    /// </summary>
    public GameEntity timeServiceEntity { get { return GetGroup(GameMatcher.TimeService).GetSingleEntity(); } }
    public TelleFen.TimeServiceComponent timeService { get { return timeServiceEntity.timeService; } }
    public bool hasTimeService { get { return timeServiceEntity != null; } }

    public GameEntity SetTimeService(TelleFen.ITimeService newInstance) {
        if (hasTimeService) {
            throw new Entitas.EntitasException("Could not set TimeService!\n" + this + " already has an entity with TelleFen.TimeServiceComponent!",
                "You should check if the context already has a timeServiceEntity before setting it or use context.ReplaceTimeService().");
        }
        var entity = CreateEntity();
        entity.AddTimeService(newInstance);
        return entity;
    }

    public void ReplaceTimeService(TelleFen.ITimeService newInstance) {
        var entity = timeServiceEntity;
        if (entity == null) {
            entity = SetTimeService(newInstance);
        } else {
            entity.ReplaceTimeService(newInstance);
        }
    }

    public GameEntity viewServiceEntity { get { return GetGroup(GameMatcher.ViewService).GetSingleEntity(); } }
    public TelleFen.ViewServiceComponent viewService { get { return viewServiceEntity.viewService; } }
    public bool hasViewService { get { return viewServiceEntity != null; } }

    /// <summary>
    /// Throws when a ViewService entity already exists; otherwise it returns the newly created
    /// entity so callers can add more components.
    /// </summary>
    public GameEntity SetViewService(TelleFen.IViewService newInstance) {
        if (hasViewService) {
            throw new Entitas.EntitasException("Could not set ViewService!\n" + this + " already has an entity with TelleFen.ViewServiceComponent!",
                "You should check if the context already has a viewServiceEntity before setting it or use context.ReplaceViewService().");
        }
        var entity = CreateEntity();
        entity.AddViewService(newInstance);
        return entity;
    }

    /// <summary>
    /// Like the other Replace helpers, it returns nothing, so callers wanting the entity read
    /// viewServiceEntity afterwards.
    /// </summary>
    public void ReplaceViewService(TelleFen.IViewService newInstance) {
        var entity = viewServiceEntity;
        if (entity == null) {
            entity = SetViewService(newInstance);
        } else {
            entity.ReplaceViewService(newInstance);
        }
    }
}
