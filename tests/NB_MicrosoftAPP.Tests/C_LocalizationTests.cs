using System.Globalization;
using System.Threading;
using NB_Support;
using Xunit;

namespace NB_MicrosoftAPP.Tests
{
    public class C_LocalizationTests
    {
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
