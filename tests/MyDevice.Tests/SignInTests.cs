/*
 * Expects getMd5Hash to digest "é" by its UTF-8 bytes and to give lowercase hex.
 */
using UC_Dynamic;
using Xunit;

namespace MyDevice.Tests
{
    public class SignInTests
    {
        [Fact]
        public void NonAsciiPasswordIsHashedByItsUtf8Bytes()
        {
            Assert.Equal("66ddcd97cfdeabb2f6fb8a999b4bc76f", Class_MD5.getMd5Hash("\u00e9"));
        }
    }
}
