// Stand-in for the ControlFreak2 input asset: CF2Input answers for the keys that the host holds. The
// empty namespaces are there for the scripts' using lines.
using System.Collections.Generic;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        /// <summary>For the host: holds the key down, or releases it.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key); else held.Remove(key);
        }
    }
}

namespace ControlFreak2.Demos { }

namespace ControlFreak2.NetworkDemo { }
