using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Mystic_Light.Resources.Tests
{
    /// <summary>
    /// UC_Mystic_Light merges Langs/1033.xaml (or the OS language) and one of Resources/Img/Gaming.xaml
    /// and CreateCenter.xaml; the code looks its keys up by name and loads pictures by pack URI.
    /// </summary>
    public class DictionaryTests
    {
        static readonly XName Key = XName.Get("Key", "http://schemas.microsoft.com/winfx/2006/xaml");

        static string Part([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "004_UCDynamic"));
        }

        static string Code(string pattern)
        {
            return string.Concat(Directory.GetFiles(Path.Combine(Part(), "src"), pattern, SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        static HashSet<string> Keys(string file)
        {
            return new HashSet<string>(XDocument.Load(Path.Combine(Part(), file)).Root.Elements().Select(e => (string)e.Attribute(Key)));
        }

        [Fact]
        public void HoldEveryKeyTheCodeLooksUp()
        {
            string code = Code("*.cs");
            var lang = Keys("Langs/1033.xaml");
            var gaming = Keys("Resources/Img/Gaming.xaml");
            Assert.Equal(gaming.OrderBy(k => k), Keys("Resources/Img/CreateCenter.xaml").OrderBy(k => k));

            var literal = Regex.Matches(code, @"FindResource\(""(\w+)""\)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(literal);
            Assert.DoesNotContain(literal, k => !(k.StartsWith("String") ? lang : gaming).Contains(k));

            // "StringStyle" + the style name labels each style of a device's list.
            string styles = File.ReadAllText(Path.Combine(Part(), "src", "EnumStyle.cs"));
            var names = Regex.Matches(styles, @"^\s*(\w+),", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.DoesNotContain(names, n => !lang.Contains("StringStyle" + n));

            // The device pictures apply each "Animation_" entry of their style tables as a Style.
            var effects = Regex.Matches(code, @"""(Animation_\w+)""").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.DoesNotContain(effects, k => !gaming.Contains(k));
        }

        [Fact]
        public void ShipEveryPictureAPackUriNames()
        {
            string code = Code("*.cs") + Code("*.xaml");
            var files = Regex.Matches(code, @"UC_Mystic_Light;[Cc]omponent/(Images/[^""]+\.(?:png|gif))""").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(files);
            Assert.DoesNotContain(files, f => !File.Exists(Path.Combine(Part(), f)));
        }
    }
}
