/*
 * Gathers launcher-wide settings as static members: site and build enums, per-build download and
 * portal addresses, fixed pixel sizes, and a text re-encoding helper. Consts are baked into
 * callers at compile time, while the static strings can be reassigned at run time.
 */
using System;
using System.Text;

namespace IxvoTia
{
    public class LauncherDefine
    {
        /// <summary>
        /// SiteType numbers from 1, so a default zero value is not a named member.
        /// </summary>
        public enum SiteType { IxvoTia = 1 }
        /// <summary>
        /// Explicit values let an integer cast from 0 to 2 select Dev, QA or Real.
        /// </summary>
        public enum BuildType { Dev=0, QA = 1, Real = 2};
        public static bool isLauncherHorizontal = true;
        public const string clientExcutableFileName_IxvoTia = "IxvoTia.exe";
        /// <summary>
        /// Null until assigned elsewhere, and readers must not assume it matches
        /// clientExcutableFileName_IxvoTia.
        /// </summary>
        public static string clientExcutableFileName = null;
        public static string ProjectName = null;
        public const string ProjectName_IxvoTia = "IxvoTia Launcher";
        public static string DownLoadURL_Dev_IxvoTia = "https://cdn.launcher.example/game/client/launcher/patch/dev";
        public static string DownLoadURL_QA_IxvoTia = "https://cdn.launcher.example/game/client/launcher/patch/qa";
        public static string DownLoadURL_Real_IxvoTia = "https://cdn.launcher.example/game/client/launcher/patch/real";
        public static string WebConfigURL_IxvoTia = "https://cdn.launcher.example/game/client/launcher/config/LauncherConfig.json";
        public static string IxvoTiaURL_Dev = "https://www.gameportal.example/";
        public static string IxvoTiaURL_Qa = "https://www.gameportal.example/";
        public static string IxvoTiaURL_Real = "https://www.gameportal.example/";
        public const string CompanyName_IxvoTia = "Example Games Ltd.";
        public const string IconName_IxvoTia = "IxvoTia Launcher.exe";
        public const string ShortCutName_IxvoTia = "IxvoTia";
        public const int Width = 480;
        public const int Height = 300;
        public const int Game_Width = 1275;
        public const int Game_Height = 850;

        /// <summary>
        /// Since .NET strings are already UTF-16, the round trip returns equal text for well-formed
        /// input; unpaired surrogates come back as U+FFFD, and null throws.
        /// </summary>
        public static string Utf16ToUtf8(string utf16String)
        {
            byte[] utf16Bytes = Encoding.Unicode.GetBytes(utf16String);
            byte[] utf8Bytes = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, utf16Bytes);
            return Encoding.UTF8.GetString(utf8Bytes);
        }
    }

 

}
