// Stand-in for the on-screen joystick package (CnControls), not the real package: there is no touch screen, so the host
// sets the stick's axes and presses its buttons, and the scripts read them here.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, int> pressed = new Dictionary<string, int>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        /// <summary>True during the frame in which the button was pressed.</summary>
        public static bool GetButtonDown(string buttonName) => pressed.GetValueOrDefault(buttonName, -1) == Time.frameCount;

        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>Presses the button for the next frame.</summary>
        public static void Press(string buttonName) => pressed[buttonName] = Time.frameCount;
    }
}
