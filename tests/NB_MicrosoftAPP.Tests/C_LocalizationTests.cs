/*
 * Checks which language dictionary C_Localization names for the current UI culture: every culture
 * must map to a file that both resource folders hold.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using NB_Support;
using Xunit;

namespace NB_MicrosoftAPP.Tests
{
    public class C_LocalizationTests
    {
        [Fact]
        public void EveryNameItReturnsIsADictionaryOfBothPages()
        {
            // Five levels up from the test's output folder, where the 002_UCDynamic and
            // 005_UCDynamic folders are looked up.
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            var before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Each culture is set on this thread in turn; the file name passed as the message
                // tells which one is missing.
                foreach (var culture in CultureInfo.GetCultures(CultureTypes.AllCultures))
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                    string name = C_Localization.GetCurrentUILanguageResourceName() + ".xaml";
                    Assert.True(File.Exists(Path.Combine(root, "002_UCDynamic/src/UC_Dynamic/Resources", name)), name);
                    Assert.True(File.Exists(Path.Combine(root, "005_UCDynamic/src/Resources", name)), name);
                }
            }
            finally
            {
                // Restoring the culture lets later tests on this thread see the one they started
                // with.
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        /// <summary>
        /// Regional variants map to a shared dictionary, such as zh-HK to zh-TW and de-AT to de;
        /// sv-SE is expected to end at en-US.
        /// </summary>
        [Theory]
        [InlineData("en-GB", "Resx_Lang_en-US")]
        [InlineData("zh-HK", "Resx_Lang_zh-TW")]
        [InlineData("zh-CN", "Resx_Lang_zh-CN")]
        [InlineData("de-AT", "Resx_Lang_de")]
        [InlineData("sv-SE", "Resx_Lang_en-US")]
        public void MapsTheUICultureToItsDictionary(string culture, string dictionary)
        {
            var before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                Assert.Equal(dictionary, C_Localization.GetCurrentUILanguageResourceName());
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
