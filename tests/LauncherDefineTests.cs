/*
 * Checks that Utf16ToUtf8 keeps Hangul and emoji text unchanged and throws ArgumentNullException
 * for null input.
 */
using System;
using Xunit;

namespace IxvoTia.Tests
{
    public class LauncherDefineTests
    {
        [Fact]
        public void Utf16ToUtf8KeepsTheCharactersAndRejectsNull()
        {
            Assert.Equal("런처 설정 😀", LauncherDefine.Utf16ToUtf8("런처 설정 😀"));
            Assert.Throws<ArgumentNullException>(() => LauncherDefine.Utf16ToUtf8(null));
        }
    }
}
