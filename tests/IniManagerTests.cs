/*
 * Exercises IniManager on a temporary INI file per test: typed round trips, when a key counts as
 * valid, how a hand-written file is parsed and rewritten, and the raw calls that fill byte
 * buffers.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace IxvoTia.Tests
{
    public class IniManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own GUID-named file,
        /// which Dispose removes.
        /// </summary>
        private readonly string ini = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");

        public void Dispose() => File.Delete(ini);

        [Fact]
        public void WrittenValuesReadBack()
        {
            IniManager.WriteValue("Launcher", "version", "1.0.2", ini);
            IniManager.WriteValue("Game", "width", 1275, ini);
            IniManager.WriteValue("Launcher", "scale", 1.5f, ini);
            // The second write to the same key replaces the first, so 1.0.3 is read back.
            IniManager.WriteValue("Launcher", "version", "1.0.3", ini);

            Assert.Equal("1.0.3", IniManager.ReadValue("Launcher", "version", ini));
            Assert.Equal("1.0.3", IniManager.ReadValueToString("Launcher", "version", ini));
            Assert.Equal(1275, IniManager.ReadValueToInteger("Game", "width", ini));
            Assert.Equal(1.5f, IniManager.ReadValueToFloat("Launcher", "scale", ini));
        }

        [Fact]
        public void IsVaildKeyNeedsAValue()
        {
            // The empty key is present but has no value, which IsVaildKey treats like a missing
            // key.
            File.WriteAllText(ini, "[Launcher]\nsite=IxvoTia\nempty=\n");

            Assert.True(IniManager.IsVaildKey("Launcher", "site", ini));
            Assert.False(IniManager.IsVaildKey("Launcher", "missing", ini));
            Assert.False(IniManager.IsVaildKey("Launcher", "empty", ini));
            Assert.False(IniManager.IsVaildKey("Launcher", "site", ini + ".none"));
            Assert.Equal("", IniManager.ReadValue("Launcher", "missing", ini));
            // A missing key reads as an empty string, and parsing that as an integer throws.
            Assert.Throws<FormatException>(() => IniManager.ReadValueToInteger("Launcher", "missing", ini));
        }

        [Fact]
        public void HandWrittenFileFollowsTheRules()
        {
            File.WriteAllText(ini, "; settings\n[Launcher]\n;version=9\n  Version =  1.2.3 \nsite = \"Ixvo Tia\"\n\n[Game]\nversion=7\n");

            // Section and key names match regardless of case, the padding around key and value is
            // trimmed, and the commented-out line is skipped.
            Assert.Equal("1.2.3", IniManager.ReadValue("launcher", "VERSION", ini));
            // Surrounding double quotes are removed from the value.
            Assert.Equal("Ixvo Tia", IniManager.ReadValue("LAUNCHER", "Site", ini));

            IniManager.WriteValue("Launcher", "version", "2", ini);
            IniManager.WriteValue("launcher", "shortcut", "1", ini);
            IniManager.WriteValue("Site", "type", "1", ini);
            // The matched line is rewritten in canonical form, a new key goes after the section's
            // last entry and before the blank line, a new section is appended at the end, and the
            // other lines stay unchanged.
            Assert.Equal("; settings\n[Launcher]\n;version=9\nversion=2\nsite = \"Ixvo Tia\"\nshortcut=1\n\n[Game]\nversion=7\n[Site]\ntype=1\n",
                         File.ReadAllText(ini));
        }

        [Fact]
        public void RawCallsFillBuffers()
        {
            File.WriteAllText(ini, "[Launcher]\nname=런처\nsize=0102FF02\nbad=0102FF03\n");
            byte[] buffer = new byte[255];

            // The two Hangul characters take three UTF-8 bytes each, giving 6.
            Assert.Equal(6, IniManager.GetPrivateProfileString("Launcher", "name", "", buffer, 255, ini));
            Assert.Equal("런처", Encoding.UTF8.GetString(buffer, 0, 6));
            // A size of 3 returns 2, so the copy stops partway through the first character.
            Assert.Equal(2, IniManager.GetPrivateProfileString("Launcher", "name", "", buffer, 3, ini));

            byte[] data = new byte[3];
            // The hex holds three data bytes and then their sum modulo 256 (1+2+255=258, 258 mod
            // 256=2); the bad value ends in 03, so it returns 0.
            Assert.NotEqual(0, IniManager.GetPrivateProfileStruct("Launcher", "size", data, 3, ini));
            Assert.Equal(new byte[] { 1, 2, 255 }, data);
            Assert.Equal(0, IniManager.GetPrivateProfileStruct("Launcher", "bad", data, 3, ini));
            // Writing into a directory that does not exist returns 0.
            Assert.Equal(0, IniManager.WritePrivateProfileString("Launcher", "name", "x", ini + ".none/x.ini"));
        }
    }
}
