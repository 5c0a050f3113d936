using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace MyDevice.Tests
{
    /// <summary>
    /// FindResource throws on a missing key, so a screen whose key the shipped dictionaries lack
    /// does not open: every key the pages look up must be in MultiLang/1033.xaml or in the
    /// image dictionary each UI platform merges.
    /// </summary>
    public class ResourceTests
    {
        static readonly string Src = FindSrc();

        static string FindSrc()
        {
            var dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "003_UCDynamic")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "003_UCDynamic", "src");
        }

        static string[] Keys(string xamlFile)
        {
            return Regex.Matches(File.ReadAllText(Path.Combine(Src, xamlFile)), "x:Key=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void EveryKeyThePagesLookUpIsShipped()
        {
            var used = Directory.GetFiles(Src, "*.cs").Concat(Directory.GetFiles(Src, "*.xaml"))
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "FindResource\\(\"([^\"]+)\"\\)|Resources\\[\"([^\"]+)\"\\]|\\{(?:Dynamic|Static)Resource ([^}]+)\\}").Cast<Match>())
                .Select(m => m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value)
                .Distinct().ToList();
            var shipped = Keys("MultiLang/1033.xaml").Concat(Keys("Resources/Img/Gaming.xaml")).ToList();

            Assert.Equal(71, used.Count);
            Assert.Empty(used.Except(shipped));
        }

        [Fact]
        public void CreatorAndBusinessLooksMergeTheGamingDictionary()
        {
            foreach (var look in new[] { "CreateCenter.xaml", "PELRAVELBusiness.xaml" })
                Assert.Contains("/UC_My Device;component/Resources/Img/Gaming.xaml", File.ReadAllText(Path.Combine(Src, "Resources", "Img", look)));
        }
    }
}
