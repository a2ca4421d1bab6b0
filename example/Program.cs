/*
 * Writes three launcher settings to the INI file named by the only argument, reads them back
 * through the typed readers and prints them with two key checks. The build type goes through the
 * file as an integer and is cast back to the enum.
 */
using System;

namespace IxvoTia.Example
{
    // Stores launcher settings in the INI file named on the command line, reads them back and prints them.
    public class Program
    {
        public static int Main(string[] args)
        {
            // Any argument count other than one prints usage and exits with code 1 before the file
            // is touched.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <file.ini>");
                return 1;
            }
            string ini = args[0];
            LauncherInfo info = new LauncherInfo { version = "1.0.3", shortcut = 1 };
            IniManager.WriteValue("Launcher", "version", info.version, ini);
            IniManager.WriteValue("Launcher", "shortcut", info.shortcut, ini);
            IniManager.WriteValue("Launcher", "buildType", (int)LauncherDefine.BuildType.QA, ini);

            LauncherInfo read = new LauncherInfo();
            read.version = IniManager.ReadValue("Launcher", "version", ini);
            read.shortcut = IniManager.ReadValueToInteger("Launcher", "shortcut", ini);
            LauncherDefine.BuildType buildType = (LauncherDefine.BuildType)IniManager.ReadValueToInteger("Launcher", "buildType", ini);
            Console.WriteLine("version: " + read.version);
            Console.WriteLine("shortcut: " + read.shortcut);
            Console.WriteLine("buildType: " + buildType);
            Console.WriteLine("IsVaildKey(Launcher, version): " + IniManager.IsVaildKey("Launcher", "version", ini));
            // The site key is never written here, so this prints true only if the file already
            // held a non-empty site value.
            Console.WriteLine("IsVaildKey(Launcher, site): " + IniManager.IsVaildKey("Launcher", "site", ini));
            return 0;
        }
    }
}
