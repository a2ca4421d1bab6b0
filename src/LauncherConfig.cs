/*
 * Holds site and build-type strings for the launcher, both starting empty.
 */
using UnityEngine;

namespace IxvoTia
{
    public class LauncherConfig
    {
        public string _site = string.Empty;
        public string _buildType = string.Empty;
    }

}
