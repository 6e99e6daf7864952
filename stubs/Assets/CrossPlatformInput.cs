// Stands in for the standard assets' UnityStandardAssets.CrossPlatformInput: virtual buttons pressed and released by name.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, int> pressedAt = new Dictionary<string, int>();
        static readonly HashSet<string> held = new HashSet<string>();

        public static void SetButtonDown(string name)
        {
            held.Add(name);
            pressedAt[name] = Engine.Frames;
            Engine.Print("button: " + name + " down");
        }

        public static void SetButtonUp(string name)
        {
            held.Remove(name);
            Engine.Print("button: " + name + " up");
        }

        // What the host reads: held now, and pressed during this frame.
        public static bool GetButton(string name) => held.Contains(name);
        public static bool GetButtonDown(string name) => pressedAt.TryGetValue(name, out int f) && f == Engine.Frames;
    }
}
