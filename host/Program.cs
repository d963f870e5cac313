// The start: does Unity's part for the game (see README): loads scene 0, runs frames, feeds input, shows the screen.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// One fixed step of a sixtieth of a second drives every command: "frames N" runs N such
        /// steps, and "seconds 0.5" becomes round(0.5 / (1/60)) = 30 of them.
        /// </summary>
        const float Frame = 1f / 60f;
        /// <summary>
        /// Numbers in commands are parsed with the invariant culture, so "1.5" reads the same
        /// whatever the machine's locale.
        /// </summary>
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static int Main(string[] args)
        {
            // An already set PlayerPrefs folder is kept; otherwise ".playerprefs" under the
            // current directory is used, as a full path.
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS_DIR")))
                Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_DIR", Path.GetFullPath(".playerprefs"));
            Application.version = "2.0.1";
            // Scenes and servers are registered before scene 0 is loaded, so the splash builder
            // and the requests it starts find them.
            Scenes.Register();
            Network.Register();
            SceneManager.LoadScene(0);

            // The commands come from the file named by the first argument, or else from standard
            // input.
            using var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            string line;
            // The loop ends at the end of input, once the game has asked to quit, or when Run
            // returns false for "quit".
            while ((line = input.ReadLine()) != null && !Application.quitRequested)
            {
                line = line.Trim();
                // Blank lines and lines starting with "#" are skipped without being echoed.
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                // Runs of spaces count as one, so "down  10 20" gives ["down", "10", "20"].
                var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                // A missing argument (IndexOutOfRangeException) or a bad number (FormatException)
                // prints the usage and the next line is read; any other exception leaves Main.
                try { if (!Run(w)) break; }
                catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("? " + Usage); }
            }
            // The quit message goes out once, whatever ended the loop.
            Engine.SendApplicationQuit();
            return 0;
        }

        const string Usage = "frames N | seconds S | down X Y | move X Y | up X Y | click Controller[#N].Method [args] | type TEXT | until Controller[|Controller] [S] | until scene N [S] | show | clearprefs | pause | resume | quit";

        static bool Run(string[] w)
        {
            switch (w[0])
            {
                case "frames": Engine.RunFrames(int.Parse(w[1], inv), Frame); break;
                case "seconds": Engine.RunFrames((int)Math.Round(float.Parse(w[1], inv) / Frame), Frame); break;
                case "down": case "move": case "up":
                    // "down" and "move" hold the pointer pressed, and "up" releases it; one frame
                    // follows so the game sees the change.
                    Input.SetMouse(new Vector3(float.Parse(w[1], inv), float.Parse(w[2], inv), 0), w[0] != "up");
                    Engine.Step(Frame);
                    break;
                case "click": Click(w[1], w.Skip(2).ToArray()); Engine.Step(Frame); break;
                case "until":
                    bool scene = w[1] == "scene";
                    // The timeout follows the target: "until scene 3 10" reads it at w[3], "until
                    // GameController 10" at w[2]; without one it is 60 s, which is 3600 frames.
                    int at = scene ? 3 : 2;
                    float s = w.Length > at ? float.Parse(w[at], inv) : 60f;
                    // "A|B" is met as soon as a live instance of either exists; the scene number
                    // is parsed again at each check.
                    Func<bool> done = scene ? () => SceneManager.GetActiveScene().buildIndex == int.Parse(w[2], inv) : () => w[1].Split('|').Any(n => Live(n).Any());
                    // The frame count is truncated, not rounded.
                    if (!Engine.RunUntil(done, (int)(s / Frame), Frame)) Console.WriteLine($"(not reached after {s} s)");
                    break;
                case "type": TypeIn(string.Join(" ", w.Skip(1))); Engine.Step(Frame); break;
                case "show": Show(); break;
                case "clearprefs": PlayerPrefs.DeleteAll(); break;
                case "pause": case "resume": Engine.SendApplicationPause(w[0] == "pause"); Engine.Step(Frame); break;
                case "quit": return false;
                default: Console.WriteLine("? " + Usage); break;
            }
            return true;
        }

        /// <summary>Live, active scripts whose class (or a base class) has this name.</summary>
        static MonoBehaviour[] Live(string name) => Object.FindObjectsOfType<MonoBehaviour>()
            .Where(b => b.isActiveAndEnabled && Bases(b.GetType()).Any(t => t.Name == name || t.FullName == name)).ToArray();

        /// <summary>
        /// Yields the type itself, then each base type up to object.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Type> Bases(Type t) { for (; t != null; t = t.BaseType) yield return t; }

        /// <summary>A button press: the named public handler of the named controller (of the N-th shown one for "Controller#N"),
        /// as the prefab's button calls it.</summary>
        static void Click(string target, string[] args)
        {
            // The last dot splits off the method, so "Priravex.BSM.SplashController.Play" names
            // the controller "Priravex.BSM.SplashController".
            int dot = target.LastIndexOf('.');
            string name = target.Substring(0, dot), method = target.Substring(dot + 1);
            var nth = name.Split('#');
            // "Name#2" picks the second live match; a count past the end gives null and takes the
            // "no ... on screen" message.
            var c = Live(nth[0]).ElementAtOrDefault(nth.Length > 1 ? int.Parse(nth[1], inv) - 1 : 0);
            var m = c?.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Count(p => !p.IsOptional) <= args.Length && args.Length <= x.GetParameters().Length);
            if (m == null) { Console.WriteLine(c == null ? $"(no {name} on screen)" : $"({name} has no public {method} with {args.Length} arguments)"); return; }
            // Trailing parameters with no argument take their defaults; enums are parsed by name
            // and anything else is converted with the invariant culture.
            var values = m.GetParameters().Select((p, i) => i >= args.Length ? p.DefaultValue
                : p.ParameterType.IsEnum ? Enum.Parse(p.ParameterType, args[i]) : Convert.ChangeType(args[i], p.ParameterType, inv)).ToArray();
            try { m.Invoke(c, values); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        /// <summary>The player types into the shown input field, then closes the keyboard: the edit ends.</summary>
        static void TypeIn(string text)
        {
            // The first active and enabled input field wins when several are shown.
            var field = Object.FindObjectsOfType<InputField>().FirstOrDefault(f => f.isActiveAndEnabled);
            if (field == null) { Console.WriteLine("(no input field on screen)"); return; }
            field.text = text;
            field.DeactivateInputField();
        }

        /// <summary>What the screen would show: the scene, the shown screens and pop-ups with their texts, the player.</summary>
        static void Show()
        {
            var sceneNow = SceneManager.GetActiveScene();
            Console.WriteLine($"== scene {sceneNow.buildIndex} {sceneNow.name}, t={Time.time.ToString("0.00", inv)}s");
            var screen = Scenes.FindType("Priravex.Common.UI.UIScreenController");
            var popUp = Scenes.FindType("Priravex.Common.UI.UIPopUpController");
            // The screens, and pop-ups of any kind (the forced-update pop-up is a plain script).
            foreach (var c in Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.isActiveAndEnabled && (screen.IsInstanceOfType(b) || b.GetType().Name.EndsWith("PopUpController"))))
            {
                var texts = c.GetComponentsInChildren<Text>().Select(t => t.text)
                    .Concat(c.GetComponentsInChildren<TMPro.TMP_Text>().Select(t => t.text)).Concat(c.GetComponentsInChildren<InputField>().Select(i => i.text))
                    .Where(t => !string.IsNullOrEmpty(t));
                // Anything that is a pop-up type, or not a screen at all, is labelled "pop-up".
                Console.WriteLine($"{(popUp.IsInstanceOfType(c) || !screen.IsInstanceOfType(c) ? "pop-up" : "screen")} {c.GetType().Name}: {string.Join(" | ", texts)}");
            }
            var place = Scenes.FindType("Priravex.BSM.GamePlace");
            if (place != null)
                foreach (var p in Object.FindObjectsOfType(place).Cast<MonoBehaviour>().Where(b => b.isActiveAndEnabled))
                    Console.WriteLine($"place {p.name}" + (Contexts.sharedInstance.metaGame.hasPlace ? " " + Contexts.sharedInstance.metaGame.place.id : ""));
            Board.Show();
            var playerType = Scenes.FindType("Priravex.BSM.PlayerManagerImpl");
            // Only the first player manager found is read.
            var player = playerType == null ? null : Object.FindObjectsOfType(playerType).FirstOrDefault();
            if (player != null)
                Console.WriteLine($"player: lives {Get(player, "GetCurrentPlayerState", "lives")}, coins {Get(player, "GetCurrentPlayerEconomy", "softCoins")}"
                    + $" (hard {Get(player, "GetCurrentPlayerEconomy", "hardCoins")}), stars {Get(player, "GetCurrentPlayerStarsCount")},"
                    + $" level {Get(player, "GetCurrentPlayerCurrentLevelId")}, last completed {Get(player, "GetLastCurrentPlayerLevelCompletedId")}");
        }

        /// <summary>The value of a getter of the player manager, then of a member of what it returns.</summary>
        static object Get(object o, string getter, string member = null)
        {
            try
            {
                // Only a getter with no parameters is called; a member is then read as a field
                // first and as a property otherwise.
                var v = o.GetType().GetMethod(getter, Type.EmptyTypes)?.Invoke(o, null);
                if (member != null && v != null)
                    v = (object)v.GetType().GetField(member)?.GetValue(v) ?? v.GetType().GetProperty(member)?.GetValue(v);
                // A missing getter, member or value prints "-", and a getter that throws prints
                // "?".
                return v ?? "-";
            }
            catch (TargetInvocationException) { return "?"; }
        }
    }
}
