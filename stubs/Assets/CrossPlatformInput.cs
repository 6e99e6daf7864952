// Stands in for the standard assets' UnityStandardAssets.CrossPlatformInput: virtual buttons pressed and released by name, which the host sees as printed lines.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static void SetButtonDown(string name) => Engine.Print("button: " + name + " down");

        public static void SetButtonUp(string name) => Engine.Print("button: " + name + " up");
    }
}
