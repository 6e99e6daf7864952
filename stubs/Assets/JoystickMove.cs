// Stands in for the on-screen joystick asset, GeekGame.Input.JoystickMove: there is no touch screen here, so the host sets H and V.
using UnityEngine;

namespace GeekGame.Input
{
    public class JoystickMove : MonoBehaviour
    {
        public static JoystickMove instance;
        public float H, V;

        void Awake()
        {
            instance = this;
        }
    }
}
