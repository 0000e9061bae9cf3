// Stand-in for the ControlFreak2 input asset: CF2Input answers for the keys that the host presses.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>True once for each press: on the first read after the host presses the key.</summary>
        public static bool GetKeyDown(KeyCode key) => pressed.Remove(key);

        /// <summary>For the host: presses the key, or releases it.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) pressed.Add(key); else pressed.Remove(key);
        }
    }
}
