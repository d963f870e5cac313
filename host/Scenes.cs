// The scenes and prefabs Unity would load: which objects each scene holds, with the fields the scene sets.
// Scripts are named as a scene file names them, so a script not in the build yet is reported missing, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Host
{
    public static class Scenes
    {
        static readonly Assembly game = Assembly.Load("Game");
        static readonly Assembly[] engine = { typeof(Object).Assembly };

        public static void Register()
        {
            RegisterPrefabs();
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
            var eventSystem = Obj("EventSystem");
            Add(eventSystem, "UnityEngine.EventSystems.EventSystem");
            Set(mode, "eventSystem", eventSystem);
            WireScene();
        }

        static void Metagame()
        {
            var controller = Obj("MetaGameController");
            Add(controller, "TelleFen.UnityTimeService");
            var mode = Add(Obj("MetaGameGameMode"), "Priravex.BSM.MetaGameGameMode");
            Set(mode, "metaGameController", Add(controller, "Priravex.BSM.MetaGameController"));
            Set(mode, "mainMenuController", Add(Obj("HomeUI"), "Priravex.Common.UI.HomeUIController"));
            Set(mode, "mainMenuTopController", Add(Obj("MainMenuTopUI"), "Priravex.Common.UI.MainMenuTopUIController"));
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
            Add(MainCamera(), "TelleFen.GameCamera");
            foreach (var (side, x, y, w, h) in new[] { ("Left", -4f, -1f, 1f, 16f), ("Right", 3f, -1f, 1f, 16f), ("Top", -0.5f, 6f, 8f, 1f), ("Bottom", -0.5f, -8f, 8f, 1f) })
            {
                var wall = Obj(side + "Bound");
                wall.layer = LayerMask.NameToLayer("Board");
                wall.transform.position = new Vector3(x, y, 0);
                wall.AddComponent<BoxCollider>().size = new Vector3(w, h, 2);
                var bound = Add(wall, "TelleFen.GameBound");
                Set(bound, "side", Enum.Parse(bound.GetType().GetNestedType("Side"), side));
            }
            WireScene();
            // The score bar's three star slots, and its star effect's flight: straight to the slot in a second.
            foreach (Component bar in Object.FindObjectsOfType(FindType("Priravex.Common.UI.StarsUIController")))
            {
                Set(bar, "stars", Enumerable.Range(1, 3).Select(i => Obj("Star" + i)).Select(star =>
                {
                    star.transform.SetParent(bar.transform, false);
                    Wire(star.AddComponent(FindType("Priravex.Common.UI.StarUIController")), false, 1);
                    return star.AddComponent<RectTransform>();
                }).ToList());
                var effect = bar.GetType().GetField("singleStarEffectPrefab").GetValue(bar);
                var config = Activator.CreateInstance(FindType("Priravex.BSM.CurveMotionEffectController+MovementConfig"));
                var curve = Activator.CreateInstance(FindType("Priravex.BSM.CurveMotionEffectController+CurveData"));
                curve.GetType().GetField("curve").SetValue(curve, AnimationCurve.Linear(0, 0, 1, 1));
                config.GetType().GetField("movementCurve").SetValue(config, curve);
                ((IList)effect?.GetType().GetField("movementConfigurations").GetValue(effect))?.Add(config);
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

        /// <summary>Prefabs the game loads by path: the loading screen, and each path named in the game DB whose last part
        /// names one of the game's scripts, in full or without its "UIPopUpController" (or "PopUpController", "UIController")
        /// ending (pop-ups, stories, tutorials...): a prefab holding that script.</summary>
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
                if (type != null) Resources.Register(path, Prefab(name, type));
                else if (Regex.IsMatch(path, "^(Characters|Effects)/")) Resources.Register(path, Prefab(name, FindType("TelleFen.UnityViewController")));
            }
            // The view prefabs the game's code names: the aim (its script and a view), its sections and helper.
            var aim = Prefab("AimDefault", FindType("TelleFen.GameAim"));
            aim.AddComponent(FindType("TelleFen.UnityViewController"));
            Resources.Register("Aims/AimDefault", aim);
            Resources.Register("Aims/AimSectionDefault", Prefab("AimSectionDefault", FindType("TelleFen.GameAimSegment")));
            Resources.Register("Aims/AimHelperDefault", Prefab("AimHelperDefault", FindType("TelleFen.UnityViewController")));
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

        /// <summary>The "...Prefab" fields' types whose blank prefab is being made (a prefab holding a field of its own type gets none).</summary>
        static readonly HashSet<Type> making = new HashSet<Type>();

        /// <summary>The pop-ups' animator triggers as their prefabs set them, named as the game's other in/out animations
        /// (BoosterInfoListUIController's defaults).</summary>
        static readonly Dictionary<string, string> prefabStrings = new Dictionary<string, string>
        { ["showTriggerName"] = "in", ["hideTriggerName"] = "out", ["closeTriggerName"] = "out" };

        /// <summary>What Unity's serializer gives a scene or prefab script: "" for strings (or the prefab's value above), empty arrays and lists,
        /// plain [Serializable] objects, for a "...Prefab" field a blank prefab holding its type, for a script the scene already holds
        /// a link to it, and for each other unset reference to an engine part (a GameObject, Text, Button...) or to one of the game's
        /// UI parts, a child object that holds it (a screen hidden until shown), as the prefab's hierarchy would.</summary>
        static void Wire(Component c, bool asset, int depth)
        {
            if (c == null) return;
            foreach (var f in Fields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                var ft = f.FieldType;
                var prefab = f.Name.EndsWith("Prefab", StringComparison.OrdinalIgnoreCase);
                object v = null;
                if (ft == typeof(string)) v = prefabStrings.GetValueOrDefault(f.Name, "");
                else if (ft.IsArray) v = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                else if (prefab && (ft == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract) && making.Add(ft))
                { v = ft == typeof(GameObject) ? Resources.NewPrefab(f.Name) : Prefab(f.Name, ft).GetComponent(ft); making.Remove(ft); }
                else if (!asset && ft.Assembly == game && built.FirstOrDefault(ft.IsInstanceOfType) is Component there) v = there;
                else if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && depth < 3
                         && (engine.Contains(ft.Assembly) || ft.Assembly.GetName().Name == "Stubs" || IsUIPart(ft))))
                {
                    var child = asset ? Resources.NewPrefab(f.Name) : new GameObject(f.Name);
                    child.transform.SetParent(c.transform, false);
                    if (FindType("Priravex.Common.UI.UIScreenController").IsAssignableFrom(ft)) child.SetActive(false);
                    if (ft == typeof(GameObject)) v = child;
                    else { var part = child.AddComponent(ft); Wire(part, asset, depth + 1); v = part; }
                }
                else if (!typeof(Object).IsAssignableFrom(ft) && ft.IsClass && !ft.IsGenericType && !ft.IsAbstract && ft.IsSerializable && depth < 3 && ft.GetConstructor(Type.EmptyTypes) != null)
                    v = Activator.CreateInstance(ft);
                if (v != null) f.SetValue(c, v);
            }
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
