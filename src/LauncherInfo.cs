/*
 * Holds a version string defaulting to "0" and an integer shortcut.
 */
using UnityEngine;

namespace IxvoTia
{
    public class LauncherInfo
    {
        public string version = "0";
        public int shortcut;
    }
}
