/*
 * Checks that each resource key the UC_NB_MicrosoftAPP XAML and code-behind look up is defined in
 * UC_Dynamic's resource dictionaries.
 */
using UC_Dynamic.Tests;
using Xunit;

namespace NB_MicrosoftAPP.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void HoldEveryKeyThePageLooksUp()
        {
            ResourceKeys.AssertFound("002_UCDynamic/src/UC_Dynamic/Resources", new[] { "002_UCDynamic/src/UC_Dynamic/UC_NB_MicrosoftAPP.xaml", "002_UCDynamic/src/UC_Dynamic/UC_NB_MicrosoftAPP.xaml.cs" });
        }
    }
}
