// The engine's part of starting the game: the scenes, the loop, typed lines in and the screen printed out.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using GameToolkit.Localization;
using GeekGame.Input;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Play
{
    /// <summary>
    /// Game keeps no state of its own. Each line goes through Do, which turns its words into input,
    /// direct method calls or engine calls. Look reads the current scene back out as text.
    /// </summary>
    public static class Game
    {
        // Starts at the first scene in build order, or at the one named.
        public static void Start(string scene = null)
        {
            // Registration comes first, so the scene builders and the LoadingScreen resource are
            // in place before Engine.Begin starts the first scene.
            Scenes.Register();
            Engine.Begin();
            // With no name given, the game stays on whatever Engine.Begin started.
            if (scene == null) return;
            SceneManager.LoadScene(scene);
            // Engine.Frame runs after the load, so the named scene has had a frame before Do reads
            // the first line.
            Engine.Frame();
        }

        /// <summary>
        /// The invariant culture makes "0.5" parse the same on every locale. A malformed number
        /// throws FormatException, which Do reports as "cannot read".
        /// </summary>
        static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        // One typed line; false once the game has ended.
        public static bool Do(string line)
        {
            // A null separator array splits on any whitespace, and RemoveEmptyEntries drops the
            // empty pieces from repeated spaces. For example, "  tap  A  B " gives the three words
            // tap, A and B.
            string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // Blank lines and lines whose first word starts with "#" fall into the empty case.
                // They do nothing and only return the running state.
                switch (w.Length == 0 || w[0].StartsWith("#") ? "" : w[0])
                {
                    case "": break;
                    // The when guards check the word count. "tap NAME METHOD" passes a null
                    // argument, a fourth word becomes the single argument, and any other count
                    // falls through to default.
                    case "tap" when w.Length == 3 || w.Length == 4: Tap(w[1], w[2], w.Length == 4 ? w[3] : null); break;
                    // The two numbers go straight into the joystick's H and V. For example, "stick
                    // 0 1" sets H to 0 and V to 1.
                    case "stick" when w.Length == 3:
                        if (JoystickMove.instance == null) Engine.Print("? no joystick in this scene");
                        else { JoystickMove.instance.H = Number(w[1]); JoystickMove.instance.V = Number(w[2]); }
                        break;
                    // Enum.Parse is case-sensitive and throws ArgumentException on an unknown key
                    // name. The handler below turns that into "cannot read".
                    case "key" when w.Length == 2: Input.Press(Enum.Parse<KeyCode>(w[1])); break;
                    case "release" when w.Length == 2: Input.Release(Enum.Parse<KeyCode>(w[1])); break;
                    // GameObject.Find only returns active objects, so a hidden target is reported
                    // as missing.
                    case "drag" when w.Length == 3:
                        GameObject target = GameObject.Find(w[1]);
                        if (target == null) { Engine.Print("? no active object " + w[1]); break; }
                        // Mouse X holds the given value only for the single OnMouseDrag sent to
                        // the target. It is set back to 0 right after, so later frames see no
                        // motion.
                        Input.SetAxis("Mouse X", Number(w[2]));
                        Engine.SendTo(target, "OnMouseDrag");
                        Input.SetAxis("Mouse X", 0);
                        break;
                    // Mounting needs an active object named Bozkurt, which only the level builder
                    // creates.
                    case "mount" when w.Length == 1:
                        if (GameObject.Find("Bozkurt") == null) Engine.Print("? no horse in this scene");
                        else Figher.Mounted = true;
                        break;
                    case "dismount" when w.Length == 1: Figher.Mounted = false; break;
                    case "wait" when w.Length == 2: Engine.Wait(Number(w[1])); break;
                    case "look" when w.Length == 1: Engine.Print(Look()); break;
                    // Setting Quitting makes the return below false, and the read loop stops.
                    case "quit" when w.Length == 1: Engine.Quitting = true; break;
                    // Default catches both unknown commands and known commands that have the wrong
                    // word count.
                    default: Engine.Print("? cannot read: " + line); break;
                }
            }
            catch (FormatException) { Engine.Print("? cannot read: " + line); }
            catch (ArgumentException) { Engine.Print("? cannot read: " + line); }
            catch (TargetInvocationException e) { Engine.Print("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
            // This returns false once Quitting has been set, whether by quit or by the game
            // itself.
            return !Engine.Quitting;
        }

        // A UI button whose onClick calls METHOD on OBJECT, as an Inspector onClick does; then the button's own listeners.
        // A call that buttons of the scene carry goes through only while one of them is shown.
        static void Tap(string name, string method, string arg)
        {
            // An onClick that shows an object reaches a hidden panel, not a hidden button; every other call goes to an active object.
            bool show = method == "SetActive";
            // For SetActive, every scene object is searched, including inactive ones. The first
            // object with the name that is either active or has no Button wins, so a hidden button
            // is skipped. Other methods only reach active objects through GameObject.Find.
            GameObject target = show ? Engine.Scene().FirstOrDefault(g => g.name == name && (g.activeInHierarchy || g.GetComponent<Button>() == null)) : GameObject.Find(name);
            if (target == null) { Engine.Print("? no active object " + name); return; }
            // For SetActive, the receiver is the GameObject itself. Otherwise it is the first
            // behaviour whose own type declares a public method of that name.
            object receiver = show ? target : target.GetComponents<MonoBehaviour>().FirstOrDefault(c => Method(c, method) != null);
            // GameObject.GetMethod("SetActive") finds the one-bool method, so the command is
            // written as "tap Panel SetActive true".
            MethodInfo m = receiver == null ? null : show ? typeof(GameObject).GetMethod(method) : Method(receiver, method);
            if (m == null) { Engine.Print("? " + name + " has no method " + method); return; }
            ParameterInfo[] p = m.GetParameters();
            // The argument count must match the method. For example, SetActive with no fourth word
            // prints "SetActive takes 1 argument(s)".
            if (p.Length != (arg == null ? 0 : 1)) { Engine.Print("? " + method + " takes " + p.Length + " argument(s)"); return; }
            // This collects the buttons anywhere in the scene, hidden or not, whose onClick Calls
            // reports as carrying this receiver and method.
            Button[] buttons = Engine.Scene().Select(g => g.GetComponent<Button>()).Where(b => b != null && b.onClick.Calls(receiver, method)).ToArray();
            // If no button carries the call, the tap still goes through. If some do, at least one
            // of them must be active in the hierarchy.
            if (buttons.Length > 0 && !buttons.Any(b => b.gameObject.activeInHierarchy)) { Engine.Print("? no button shown for " + name + " " + method); return; }
            // Convert.ChangeType turns the word into the parameter's type, so "true" becomes a
            // bool and "2.5" a float. Exceptions thrown by the method itself arrive wrapped in
            // TargetInvocationException, which Do prints.
            m.Invoke(receiver, arg == null ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture) });
            // After the direct call, the target's own Button listeners also run, including those
            // added in code.
            target.GetComponent<Button>()?.onClick.Invoke();
        }

        // A public method of the game's own script, not one that the engine gives every behaviour.
        static MethodInfo Method(object c, string name)
        {
            // Only public instance methods are considered.
            MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
            // Methods declared in the engine's own assembly, such as those inherited from
            // MonoBehaviour, are rejected. A component with no game method of that name returns
            // null, so Tap moves on to the next component.
            return m != null && m.DeclaringType.Assembly != typeof(MonoBehaviour).Assembly ? m : null;
        }

        // What the player would see.
        public static string Look()
        {
            var s = new StringBuilder();
            // The header looks like "scene Level1, 12.50 s, timeScale 1".
            s.AppendFormat(CultureInfo.InvariantCulture, "scene {0}, {1:0.00} s, timeScale {2}\n", SceneManager.GetActiveScene().name, Time.time, Time.timeScale);
            // Only root objects start a walk; Describe visits the children itself.
            foreach (GameObject g in Engine.Scene().Where(g => g.transform.parent == null)) Describe(g, s, "  ");
            foreach (string l in Engine.Labels) s.Append("label: ").Append(l).Append('\n');
            // Only cameras on active objects are listed, each with its fog state.
            foreach (Camera c in Engine.Scene().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null))
                s.Append("camera ").Append(c.name).Append(": fog ").Append(c.fogWhileRendering ? "on" : "off").Append('\n');
            s.Append("language: ").Append(Localization.Instance.CurrentLanguage).Append('\n');
            s.Append("banner: ").Append(ReklamScript.Banner ? "shown" : "hidden");
            return s.ToString();
        }

        static void Describe(GameObject g, StringBuilder s, string indent)
        {
            // activeSelf false skips the object and its whole subtree.
            if (!g.activeSelf) return;
            s.Append(indent).Append(g.name);
            if (g.tag != "Untagged") s.Append(" [").Append(g.tag).Append(']');
            Graphic gr = g.GetComponent<Graphic>();
            // UI graphics leave out their world position; every other object prints it.
            if (gr == null) s.Append(' ').Append(g.transform.position);
            // The yaw is rounded to one decimal before the modulo. For example, 359.96 rounds to
            // 360.0, which becomes 0 and is not printed.
            float turn = (float)Math.Round(g.transform.eulerAngles.y, 1) % 360;
            if (turn != 0) s.AppendFormat(CultureInfo.InvariantCulture, " turn {0:0.0}", turn);
            if (g.GetComponent<Text>() is Text t) s.Append(" \"").Append(t.text).Append('"');
            if (g.GetComponent<Image>() is Image i && i.sprite != null) s.Append(" sprite ").Append(i.sprite.name);
            if (gr != null && g.transform.localScale.x != 1) s.AppendFormat(CultureInfo.InvariantCulture, " scale {0:0.00}", g.transform.localScale.x);
            // The effective alpha is the colour alpha times the canvas renderer alpha. For
            // example, 1 × 0.5 prints " alpha 0.50", and only values under 1 are shown.
            if (gr != null && gr.color.a * gr.canvasRenderer.GetAlpha() < 1) s.AppendFormat(CultureInfo.InvariantCulture, " alpha {0:0.00}", gr.color.a * gr.canvasRenderer.GetAlpha());
            if (g.GetComponent<ParticleSystem>() is ParticleSystem p && p.enableEmission) s.Append(" emitting");
            s.Append('\n');
            // Children are printed depth-first, each level indented two more spaces.
            foreach (Transform c in g.transform) Describe(c.gameObject, s, indent + "  ");
        }
    }
}
