/*
 * Checks that the dictionaries under 005_UCDynamic/src/Resources hold every key looked up by
 * UC_NB_Update's markup, its code-behind and the W_WarningMessages dialog.
 */
using UC_Dynamic.Tests;
using Xunit;

namespace LiveUpdate.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void HoldEveryKeyThePageAndItsDialogLookUp()
        {
            ResourceKeys.AssertFound("005_UCDynamic/src/Resources", new[] { "005_UCDynamic/src/UC_NB_Update.xaml", "005_UCDynamic/src/UC_NB_Update.xaml.cs", "005_UCDynamic/src/W_WarningMessages.xaml" });
        }
    }
}
