// The scenes and prefabs Unity would load: which objects each scene holds, with the fields the scene sets.
// Scripts are named as a scene file names them, so a script not in the build yet is reported missing, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;
using Make = System.Func<System.Reflection.FieldInfo, UnityEngine.Component, bool, object>;

namespace Host
{
    public static class Scenes
    {
        static readonly Assembly game = Assembly.Load("Game");
        static readonly Assembly[] engine = { typeof(Object).Assembly };

        public static void Register()
        {
            RegisterPrefabs();
            TilePrefabs();
            UpdaterControllers();
            SceneManager.Register(0, "Splash", Splash);
            SceneManager.Register(2, "Metagame", () => Metagame());
            SceneManager.Register(3, "Gameplay", () => Gameplay("Priravex.BSM.GameplayGameMode|TelleFen.GameplayGameMode", "TelleFen.GameController", "Priravex.Common.UI.HUDUIController"));
            SceneManager.Register(4, "SagaGameplay", () => Gameplay("Priravex.BSM.GameplayGameMode|TelleFen.GameplayGameMode", "TelleFen.GameController", "Priravex.BSM.UI.HUDSagaUIController"));
            SceneManager.Register(5, "InfiniteGameplay", () => Gameplay("Priravex.BSM.InfiniteGameplayGameMode", "Priravex.BSM.InfiniteGameController", "Priravex.BSM.UI.HUDInfiniteUIController"));
            SceneManager.Register(7, "EventGameplay", () => Gameplay("Priravex.BSM.EventGameplayGameMode", "Priravex.BSM.EventGameController", "Priravex.BSM.UI.HUDEventUIController"));
        }

        // ---- scenes ----

        static void Splash()
        {
            var managers = Obj("Managers");
            Object.DontDestroyOnLoad(managers);
            var data = Add(managers, "Priravex.BSM.DataManagerImpl");
            Set(data, "GameDBJson", Resources.Load<TextAsset>("GameDB"));
            Set(data, "LogicDBJson", Resources.Load<TextAsset>("LogicDB"));
            Add(managers, "Priravex.Common.LoadingManagerImpl");

            var welcome = Add(Obj("WelcomePopUp"), "Priravex.Common.UI.WelcomePopUpController");
            var splash = Add(Obj("SplashController"), "Priravex.BSM.SplashController");
            Set(splash, "welcomePopUp", welcome);
            var forceUpdate = Obj("ForceUpdatePopUp");
            forceUpdate.SetActive(false);
            var mode = Add(Obj("SplashGameMode"), "Priravex.BSM.SplashGameMode");
            Set(mode, "splashController", splash);
            Set(mode, "forceUploadPopUp", Add(forceUpdate, "ForceUpdatePopUpController"));
            EventSystem(mode);
            Neuron();
            WireScene();
        }

        /// <summary>The scene's event system, which its game mode switches off while the scene changes.</summary>
        static void EventSystem(Component mode)
        {
            var eventSystem = Obj("EventSystem");
            Add(eventSystem, "UnityEngine.EventSystems.EventSystem");
            Set(mode, "eventSystem", eventSystem);
        }

        /// <summary>The splash's Neuron object (kept for the whole game) with its config asset.</summary>
        static void Neuron()
        {
            var neuron = Add(Obj("GGNeuron"), "ElmeNex.Neuron.GGNeuron");
            Set(neuron, "_neuronConfig", Resources.Load("NeuronConfig", FindType("ElmeNex.Neuron.GGNeuronConfig")));
        }

        static void Metagame()
        {
            var controller = Obj("MetaGameController");
            Add(controller, "TelleFen.UnityTimeService");
            var mode = Add(Obj("MetaGameGameMode"), "Priravex.BSM.MetaGameGameMode");
            Set(mode, "metaGameController", Add(controller, "Priravex.BSM.MetaGameController"));
            Set(mode, "mainMenuController", Add(Obj("HomeUI"), "Priravex.Common.UI.HomeUIController"));
            var top = Add(Obj("MainMenuTopUI"), "Priravex.Common.UI.MainMenuTopUIController");
            Set(mode, "mainMenuTopController", top);
            // The top bar's lives widget beside its coins: no script holds it, the lives checker's ticks redraw it.
            var lives = Obj("LivesUI");
            lives.transform.SetParent(top.transform, false);
            Add(lives, "Priravex.Common.UI.LivesUIController");
            Set(mode, "mainMenuButtonsUiController", Add(Obj("MainMenuButtonsUI"), "Priravex.Common.UI.MainMenuButtonsUIController"));
            Set(mode, "character", Add(Obj("Avatar"), "Priravex.Common.UI.AvatarUIController|Priravex.BSM.UI.AvatarUIController"));
            MainCamera();
            WireScene();
        }

        static void Gameplay(string gameMode, string gameController, string hud)
        {
            var controller = Obj("GameController");
            Add(controller, "TelleFen.UnityTimeService");
            var mode = Add(Obj("GameplayGameMode"), gameMode);
            Set(mode, "gameController", Add(controller, gameController));
            var hudController = Add(Obj("HUD"), hud);
            if (mode != null && Member(mode.GetType(), "HUDUIController") != null) Set(mode, "HUDUIController", hudController);
            EventSystem(mode);
            // The gameplay camera looks at the board in perspective; the game frames it (CameraAdjust).
            var camera = MainCamera();
            camera.GetComponent<Camera>().orthographic = false;
            Add(camera, "TelleFen.GameCamera");
            // The walls; the game moves the side ones one cell out from row 0's end cells (BoundInitializeSystem). Row 0 starts
            // half a cell left of the odd rows, so the right wall's collider lies outside its point: both inner faces stand at
            // the board's edges. The top wall's face is the ceiling row's top.
            foreach (var (side, x, y, w, h, cx) in new[] { ("Left", -4f, -1f, 1f, 16f, 0f), ("Right", 3f, -1f, 1f, 16f, 0.5f), ("Top", 0f, 6f, 8f, 1f, 0f), ("Bottom", 0f, -8f, 8f, 1f, 0f) })
            {
                var wall = Obj(side + "Bound");
                wall.layer = LayerMask.NameToLayer("Board");
                wall.transform.position = new Vector3(x, y, 0);
                var box = wall.AddComponent<BoxCollider>();
                box.size = new Vector3(w, h, 2);
                box.center = new Vector3(cx, 0, 0);
                var bound = Add(wall, "TelleFen.GameBound");
                Set(bound, "side", Enum.Parse(bound.GetType().GetNestedType("Side"), side));
            }
            // The touch plane: the physics service's ScreenToWorldPoint takes the pointer's point on the "Input" layer.
            var input = Obj("InputPlane");
            input.layer = LayerMask.NameToLayer("Input");
            input.AddComponent<BoxCollider>().size = new Vector3(100, 100, 0.01f);
            WireScene();
            // The score bar's three star slots (its star effect's flight is held below).
            foreach (Component bar in Object.FindObjectsOfType(FindType("Priravex.Common.UI.StarsUIController")))
            {
                Set(bar, "stars", Enumerable.Range(1, 3).Select(i => Obj("Star" + i)).Select(star =>
                {
                    star.transform.SetParent(bar.transform, false);
                    Wire(star.AddComponent(FindType("Priravex.Common.UI.StarUIController")), false, 1);
                    return star.AddComponent<RectTransform>();
                }).ToList());
            }
        }

        static GameObject MainCamera()
        {
            var cam = Obj("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<Camera>().orthographic = true;
            return cam;
        }

        /// <summary>A pop-up path naming a screen (not a pop-up): a plain pop-up holding that screen, shown with it.</summary>
        static GameObject ScreenPopUp(string name, Type screen)
        {
            var popUp = Prefab(name, FindType("Priravex.Common.UI.UIPopUpControllerTemplate"));
            var child = Child(popUp.GetComponent(FindType("Priravex.Common.UI.UIPopUpControllerTemplate")), name, true, true);
            Wire(child.AddComponent(screen), true, 1);
            return popUp;
        }

        /// <summary>The pop-ups that stand over the level while it is played, on a canvas that takes no pointer: the goals and the boosters' shows.</summary>
        static readonly string[] overLevelPopUps = { "UI/PopUps/Goals", "UI/PopUps/StoryGoals/Goals", "UI/PopUps/BoosterMovesShow/UIPopUpControllerTemplate",
            "UI/PopUps/BoosterExplosiveShow/UIPopUpControllerTemplate", "UI/PopUps/BoosterButterflyShow/UIPopUpControllerTemplate" };

        /// <summary>Any other pop-up's canvas takes the pointer across the screen: its raycaster, and a backdrop image stretched over it.</summary>
        static GameObject Backdrop(string path, GameObject popUp)
        {
            if (!path.StartsWith("UI/PopUps/") || overLevelPopUps.Contains(path) || popUp.GetComponent(FindType("Priravex.Common.UI.UIPopUpController")) == null) return popUp;
            popUp.AddComponent<UnityEngine.UI.GraphicRaycaster>();
            var backdrop = (RectTransform)Child(popUp.transform, "Backdrop", true, true).transform;
            backdrop.anchorMin = Vector2.zero;
            backdrop.anchorMax = Vector2.one;
            backdrop.sizeDelta = Vector2.zero;
            backdrop.gameObject.AddComponent<UnityEngine.UI.Image>();
            return popUp;
        }

        /// <summary>The script that the prefabs of each folder of data paths hold, as the code loading them asks for it.</summary>
        static readonly Dictionary<string, string> folderScripts = new Dictionary<string, string>
        {
            ["Cells"] = "TelleFen.GameCell", ["Tiles"] = "TelleFen.GameTile", ["Layers"] = "TelleFen.GameLayer", ["Shooters"] = "TelleFen.GameShooter",
            ["PowerUps"] = "TelleFen.GamePowerUp", ["Characters"] = "TelleFen.UnityViewController", ["Effects"] = "TelleFen.UnityViewController",
            ["Stages"] = "TelleFen.UnityViewController",
        };

        /// <summary>Prefabs the game loads by path: the loading screen, and each path named in the game DB whose last part
        /// names one of the game's scripts, in full or without its "UIPopUpController" (or "PopUpController", "UIController")
        /// ending (pop-ups, stories, tutorials...), or whose folder is one above: a prefab holding that script.</summary>
        static void RegisterPrefabs()
        {
            Resources.Register("UI/UILoadingDefault", Prefab("UILoadingDefault", FindType("Priravex.Common.UI.UIPopUpControllerTemplate")));
            var db = Resources.Load<TextAsset>("GameDB");
            if (db == null) return;
            var scripts = game.GetTypes().Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (Match m in Regex.Matches(db.text, "\"\\w*[pP]ath\"\\s*:\\s*\"([^\"]+)\""))
            {
                var path = m.Groups[1].Value;
                var name = path.Substring(path.LastIndexOf('/') + 1);
                var type = new[] { "", "UIPopUpController", "PopUpController", "UIController" }.Select(s => scripts.GetValueOrDefault(name + s)).FirstOrDefault(t => t != null);
                if (type != null && path.StartsWith("UI/PopUps/") && FindType("Priravex.Common.UI.UIScreenController").IsAssignableFrom(type)
                    && !FindType("Priravex.Common.UI.UIPopUpController").IsAssignableFrom(type))
                    Resources.Register(path, Backdrop(path, ScreenPopUp(name, type)));
                else if (type != null) Resources.Register(path, Backdrop(path, Prefab(name, type)));
                else if (folderScripts.TryGetValue(path.Split('/')[0], out var script)) Resources.Register(path, Prefab(name, FindType(script)));
            }
            // The view prefabs the game's code names: the aim (its script and a view), its sections and helper.
            var aim = Prefab("AimDefault", FindType("TelleFen.GameAim"));
            aim.AddComponent(FindType("TelleFen.UnityViewController"));
            Resources.Register("Aims/AimDefault", aim);
            Resources.Register("Aims/AimSectionDefault", Prefab("AimSectionDefault", FindType("TelleFen.GameAimSegment")));
            Resources.Register("Aims/AimHelperDefault", Prefab("AimHelperDefault", FindType("TelleFen.UnityViewController")));
        }

        /// <summary>The view scripts a tile kind's prefab holds beside its GameTile, by the Tile rows' type.</summary>
        static readonly Dictionary<string, string> tileKindScripts = new Dictionary<string, string>
        {
            ["MimeticV2"] = "TelleFen.MimeticGameTile", ["ChangeColor"] = "TelleFen.ChangeColorGameTile", ["Rescue"] = "TelleFen.RescueGameTile",
        };

        /// <summary>Each tile prefab's parts: a body with no gravity while on the board (the game turns it on when the tile falls),
        /// its collider and contact detector, its physics controller, its kind's view script, and the switch effect it plays
        /// when a change tile switches it (a rebound of the view that swaps the tile halfway). A stage's tile collector zone
        /// holds a trigger across the stage's foot, below the shooter.</summary>
        static void TilePrefabs()
        {
            var db = Resources.Load<TextAsset>("GameDB");
            if (db == null) return;
            var effect = Prefab("TileSwitchingEffect", FindType("TelleFen.TileSwitchingEffectController")).GetComponent(FindType("TelleFen.TileSwitchingEffectController"));
            Set(effect, "switchRebound", new AnimationCurve(new Keyframe(0, 0, 0, 0), new Keyframe(0.5f, 1, 0, 0), new Keyframe(1, 0, 0, 0)));
            foreach (var row in ((JObject)JObject.Parse(db.text)["Tile"]).Properties())
            {
                var prefab = Resources.Load<GameObject>((string)row.Value["resourcePath"]);
                var tile = prefab != null ? prefab.GetComponent(FindType("TelleFen.GameTile")) : null;
                if (tile == null) continue;
                prefab.AddComponent<Rigidbody>().useGravity = false;
                prefab.AddComponent<SphereCollider>().radius = 0.45f;
                prefab.AddComponent(FindType("TelleFen.CollisionDetector"));
                Set(tile, "physicsController", prefab.AddComponent(FindType("TelleFen.UnityPhysicsController")));
                Set(tile, "showSwitchEffect", true);
                Set(tile, "switchEffectController", effect);
                if (tileKindScripts.TryGetValue((string)row.Value["type"], out var script)) Wire(prefab.AddComponent(FindType(script)), true, 0);
            }
            foreach (var zone in ((JObject)JObject.Parse(db.text)["StageTileCollectorZone"] ?? new JObject()).Properties())
            {
                var box = Resources.Load<GameObject>((string)zone.Value["resourcePath"])?.AddComponent<BoxCollider>();
                if (box == null) continue;
                box.isTrigger = true;
                box.center = new Vector3(0, -8, 0);
                box.size = new Vector3(12, 1, 2);
            }
        }

        /// <summary>The updater asset's controller for each version (a prefab holding the script, which its JSON can't name): the
        /// newest migration, V040UpdaterController, which also restores the sagas (the control version's CheckLevels).</summary>
        static void UpdaterControllers()
        {
            var script = FindType("Priravex.BSM.V040UpdaterController");
            var controller = Prefab("V040Updater", script).GetComponent(script);
            var asset = Resources.Load("Updater/VersionUpdater", FindType("VersionUpdaterData"));
            foreach (var entry in (IList)asset?.GetType().GetField("data").GetValue(asset) ?? Array.Empty<object>())
                entry.GetType().GetField("updaterController").SetValue(entry, controller);
        }

        // ---- booster slots ----

        /// <summary>A prefab's pre-level booster pickers hold one slot each for the boosters the game DB lists, each slot
        /// with its booster's id, as the prefab was set up.</summary>
        static void BoosterSlots(GameObject prefab)
        {
            var listType = FindType("Priravex.Common.UI.BoosterListUIController");
            var db = Resources.Load<TextAsset>("GameDB");
            if (listType == null || db == null) return;
            foreach (var list in prefab.GetComponentsInChildren<Component>(true).Where(listType.IsInstanceOfType))
                foreach (var booster in ((Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.Linq.JObject.Parse(db.text)["Booster"]).Properties())
                {
                    var child = Resources.NewPrefab(booster.Name);
                    child.transform.SetParent(list.transform, false);
                    var slot = child.AddComponent(FindType("Priravex.Common.UI.BoosterUIController"));
                    Wire(slot, true, 1);
                    Set(slot, "boosterId", booster.Name);
                    ((IList)listType.GetField("boosters").GetValue(list)).Add(slot);
                }
        }

        // ---- building blocks ----

        static readonly List<Component> built = new List<Component>();

        static GameObject Obj(string name) => new GameObject(name);

        /// <summary>The first of the '|'-separated scripts that the build holds, added to go.</summary>
        static Component Add(GameObject go, string names)
        {
            var type = FindType(names);
            if (type == null) { Debug.LogWarning($"The referenced script ({names}) on this Behaviour ({go.name}) is missing!"); return null; }
            var c = go.AddComponent(type);
            built.Add(c);
            return c;
        }

        public static Type FindType(string names) =>
            names.Split('|').Select(n => game.GetType(n) ?? engine.Select(a => a.GetType(n)).FirstOrDefault(t => t != null)).FirstOrDefault(t => t != null);

        static MemberInfo Member(Type t, string name) =>
            (MemberInfo)t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) ?? t.GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        static void Set(Component target, string name, object value)
        {
            if (target == null || value == null) return;
            switch (Member(target.GetType(), name))
            {
                case FieldInfo f: f.SetValue(target, value); break;
                case PropertyInfo p when p.CanWrite: p.SetValue(target, value); break;
                default: Debug.LogWarning($"{target.GetType().Name} has no field {name}"); break;
            }
        }

        static GameObject Prefab(string name, Type script)
        {
            if (script == null) return null;
            var go = Resources.NewPrefab(name, script);
            Wire(go.GetComponent(script), true, 0);
            BoosterSlots(go);
            return go;
        }

        static void WireScene()
        {
            foreach (var c in built.ToList()) Wire(c, false, 0);
            built.Clear();
        }

        /// <summary>The "...Prefab"/"...Template" fields' types whose blank prefab is being made (a prefab holding a field of its own type
        /// gets none), and the scripts being wired (a part holding a field of a type above it gets none): the hierarchy ends.</summary>
        static readonly HashSet<Type> making = new HashSet<Type>(), wiring = new HashSet<Type>();

        /// <summary>The pop-ups' animator triggers as their prefabs set them, named as the game's other in/out animations
        /// (BoosterInfoListUIController's defaults).</summary>
        static readonly Dictionary<string, string> prefabStrings = new Dictionary<string, string>
        { ["showTriggerName"] = "in", ["hideTriggerName"] = "out", ["closeTriggerName"] = "out" };

        /// <summary>The card templates the scene keeps inactive: the lists activate their copies (ChallengesListScreenUIController...).</summary>
        static readonly HashSet<string> inactiveTemplates = new HashSet<string>
        { "challengeTemplate", "eventTemplate", "eventIsCommingTemplate", "eventStarsTemplate", "eventThreeStarsEmpty", "onlineLevelTemplate", "offlineLevelTemplate", "rewardProduct", "chestRewardImage" };

        /// <summary>What Unity's serializer gives a scene or prefab script: "" for strings (or the prefab's value above), empty arrays and lists,
        /// plain [Serializable] objects, for a "...Prefab" or "...Template" field a blank prefab holding its type (an asset: it doesn't run,
        /// its copies do), for a script the scene already holds a link to it, and for each other unset reference to an engine part
        /// (a GameObject, Text, Button...) or to one of the game's UI parts, a child object that holds it (a screen or pop-up hidden until shown;
        /// a "...button" object with its Button; a UI's on RectTransforms), wired in turn, as the prefab's hierarchy would.</summary>
        static void Wire(Component c, bool asset, int depth)
        {
            if (c == null || !wiring.Add(c.GetType())) return;
            foreach (var f in Fields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                var ft = f.FieldType;
                var prefab = f.Name.EndsWith("Prefab", StringComparison.OrdinalIgnoreCase) || f.Name.EndsWith("Template", StringComparison.OrdinalIgnoreCase);
                object v = null;
                if (ft == typeof(string)) v = prefabStrings.GetValueOrDefault(f.Name, "");
                else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                else if (prefab && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract) && making.Add(ft))
                { v = ft == typeof(GameObject) ? Resources.NewPrefab(f.Name) : Prefab(f.Name, ft).GetComponent(ft); making.Remove(ft); }
                else if (!asset && ft.Assembly == game && built.FirstOrDefault(ft.IsInstanceOfType) is Component there) v = there;
                else if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && !wiring.Contains(ft)
                         && (engine.Contains(ft.Assembly) || ft.Assembly.GetName().Name == "Stubs" || IsUIPart(ft))))
                {
                    var child = Child(c, f.Name, asset, IsUIPart(ft));
                    if (FindType("Priravex.Common.UI.UIScreenController").IsAssignableFrom(ft) || ft.Name.EndsWith("PopUpController") || inactiveTemplates.Contains(f.Name)) child.SetActive(false);
                    if (ft != typeof(GameObject)) { var part = child.AddComponent(ft); Wire(part, asset, depth + 1); v = part; }
                    else if (f.Name.EndsWith("button", StringComparison.OrdinalIgnoreCase)) v = child.AddComponent<UnityEngine.UI.Button>().gameObject;
                    else v = child;
                }
                else if (!typeof(Object).IsAssignableFrom(ft) && ft.IsClass && !ft.IsGenericType && !ft.IsAbstract && ft.IsSerializable && depth < 3 && ft.GetConstructor(Type.EmptyTypes) != null)
                    v = Activator.CreateInstance(ft);
                if (v != null) f.SetValue(c, v);
            }
            Hold(c, asset);
            wiring.Remove(c.GetType());
        }

        // ---- the values the scenes and prefabs set ----

        /// <summary>The values a scene or prefab gives its scripts' fields, by script: a dotted path reaches a part's own field, an enum
        /// is named, a list is given as an array, a function makes the value (parts the prefab holds). Ids are the data's.</summary>
        static readonly Dictionary<string, (string path, object value)[]> held = new Dictionary<string, (string, object)[]>
        {
            // The tab bar: each tab's section.
            ["MainMenuButtonsUIController"] = new (string, object)[] { ("homeButton.sectionId", "Home"), ("storeButton.sectionId", "Store"),
                ("challengeButton.sectionId", "Challenge"), ("socialButton.sectionId", "Social"), ("recipeButton.sectionId", "Saga") },
            // The lives pack of the store data, bought with coins.
            ["FillLivesUIPopUpController"] = new (string, object)[] { ("productId", "PackLives5") },
            // The rate-app pop-up shows once the player's level is one of these (after Level_0001 is won).
            ["MetaGameGameMode"] = new (string, object)[] { ("levelsToRateApp", new[] { "Level_0002" }) },
            // The rate-app pop-up's five stars, lit as rated.
            ["RateAppUIPopUpController"] = new (string, object)[] { ("startButtons", Parts(5, false)) },
            // The language pop-up's rows: one per language of the localization data.
            ["LanguageListUIController"] = new (string, object)[] { ("languageUIControllerList", (Make)LanguageRows) },
            // The challenge list's content starts with the locked-challenge panel, the one child a new showing keeps.
            ["ChallengesListScreenUIController"] = new (string, object)[] { ("challengeLockedObject", Under("content")) },
            // An event card's reward row starts with its reward template, the one child a rebuilt row keeps.
            ["EventActiveUIController"] = new (string, object)[] { ("rewardProduct", Under("rewardContent")) },
            // The daily challenge's and the events' level marks, one per level of a streak (3 in the data), each with its index.
            ["DailyChallengeLevelsCounterUIController"] = new (string, object)[] { ("states", Parts(3, index: "index")) },
            ["EventLevelsCounterUIController"] = new (string, object)[] { ("states", Parts(3, index: "index")) },
            // The missions pop-up's mission cards, one per active mission (MissionConfig's maxActiveMissions: 3).
            ["MissionUIPopUpController"] = new (string, object)[] { ("cachedMissions", Parts(3)) },
            // The recipe map's level spots (four levels a map), and the texts of the recipe book's locked places and recipes and of a free recipe.
            ["MetaMapUIController"] = new (string, object)[] { ("basePivots", Parts(4)) },
            ["MetaPlaceUIController"] = new (string, object)[] { ("lockedKeyText", "LABELTEXT_UNLOCK_AT") },
            ["MetaRecipeUIController"] = new (string, object)[] { ("lockedTextKey", "LABELTEXT_UNLOCK_AT"), ("freeTextKey", "LABELTEXT_FREE") },
            // The flights of the score bar's star and of the missions pop-up's points: straight to the target in a second.
            ["GameplayStarEffectController"] = new (string, object)[] { ("movementConfigurations", (Make)Flight) },
            ["MissionPointAddedEffectController"] = new (string, object)[] { ("movementConfigurations", (Make)Flight) },
            // The story pop-up's step actions: the first shows the story's first step as the pop-up opens.
            ["StoryUIPopUpController"] = new (string, object)[] { ("stepsActions", (Make)FirstStep) },
            // The forced-update pop-up's texts, as the splash scene writes them (the device language here is English).
            ["ForceUpdatePopUpController"] = new (string, object)[] { ("englishTitle", "New version"),
                ("englishText", "A new version of the game is available. Update it to keep playing."), ("englishButtonText", "Update") },
        };

        static void Hold(Component c, bool asset)
        {
            foreach (var (path, value) in held.GetValueOrDefault(c.GetType().Name, Array.Empty<(string, object)>()))
            {
                var names = path.Split('.');
                object target = c;
                foreach (var n in names.SkipLast(1)) target = ((FieldInfo)Member(target.GetType(), n)).GetValue(target);
                var f = (FieldInfo)Member(target.GetType(), names[^1]);
                var v = value is Make make ? make(f, (Component)target, asset) : value;
                if (f.FieldType.IsEnum) v = Enum.Parse(f.FieldType, (string)v);
                else if (v is string[] list && f.FieldType == typeof(List<string>)) v = list.ToList();
                f.SetValue(target, v);
            }
        }

        /// <summary>n parts of a list field, as the prefab holds them: child objects of the script, each the list's element (a GameObject,
        /// a Transform or a wired UI part), shown or hidden as at first, numbered from 0 in their own index field if one is named.</summary>
        static Make Parts(int n, bool active = true, string index = null) => (f, c, asset) =>
        {
            var element = f.FieldType.GetGenericArguments()[0];
            var list = (IList)Activator.CreateInstance(f.FieldType);
            for (int i = 1; i <= n; i++)
            {
                var child = Child(c, f.Name + i, asset, IsUIPart(element));
                child.SetActive(active);
                var part = element == typeof(GameObject) || element == typeof(Transform) ? child.transform : child.AddComponent(element);
                Wire(part, asset, 1);
                if (index != null) element.GetField(index).SetValue(part, i - 1);
                list.Add(element == typeof(GameObject) ? child : part);
            }
            return list;
        };

        /// <summary>The field's object moved under the script's own parent part.</summary>
        static Make Under(string parent) => (f, c, asset) =>
        {
            var part = f.GetValue(c);
            (part is Component k ? k.gameObject : (GameObject)part).transform.SetParent((Transform)c.GetType().GetField(parent).GetValue(c), false);
            return part;
        };

        /// <summary>An effect's one movement: along its path by a linear curve, from 0 to 1 in a second.</summary>
        static object Flight(FieldInfo f, Component effect, bool asset)
        {
            var config = Activator.CreateInstance(f.FieldType.GetGenericArguments()[0]);
            var curve = Activator.CreateInstance(FindType("Priravex.BSM.CurveMotionEffectController+CurveData"));
            curve.GetType().GetField("curve").SetValue(curve, AnimationCurve.Linear(0, 0, 1, 1));
            config.GetType().GetField("movementCurve").SetValue(config, curve);
            var list = (IList)Activator.CreateInstance(f.FieldType);
            list.Add(config);
            return list;
        }

        /// <summary>A list of one event that calls the script's NextStep.</summary>
        static object FirstStep(FieldInfo f, Component story, bool asset)
        {
            var step = new UnityEngine.Events.UnityEvent();
            step.AddPersistentListener(story, "NextStep");
            return new List<UnityEngine.Events.UnityEvent> { step };
        }

        /// <summary>A row for each language the LocalizationKey rows are written in ("Language_es"), with its id and labelled with it.</summary>
        static object LanguageRows(FieldInfo f, Component list, bool asset)
        {
            var keys = (JObject)JObject.Parse(Resources.Load<TextAsset>("GameDB").text)["LocalizationKey"];
            var ids = keys.Properties().SelectMany(k => ((JObject)k.Value).Properties()).Select(p => p.Name).Distinct().ToList();
            var rows = (IList)Parts(ids.Count)(f, list, asset);
            for (int i = 0; i < ids.Count; i++)
            {
                var row = (Component)rows[i];
                row.name = "Language_" + ids[i];
                row.GetType().GetField("id").SetValue(row, ids[i]);
                ((UnityEngine.UI.Text)row.GetType().GetField("nameText").GetValue(row)).text = ids[i];
            }
            return rows;
        }

        /// <summary>A child object of c's (an asset in a prefab), on a RectTransform when it or c is a UI part.</summary>
        static GameObject Child(Component c, string name, bool asset, bool ui)
        {
            var child = asset ? Resources.NewPrefab(name) : new GameObject(name);
            child.transform.SetParent(c.transform, false);
            if (ui || IsUIPart(c.GetType())) child.AddComponent<RectTransform>();
            return child;
        }

        static bool IsUIPart(Type t) => t.Assembly == game && FindType("Priravex.Common.UI.UIController") is Type ui && ui.IsAssignableFrom(t);

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t.Assembly == game; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        yield return f;
        }
    }
}
