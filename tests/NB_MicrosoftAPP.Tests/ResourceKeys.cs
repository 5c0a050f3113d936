using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace UC_Dynamic.Tests
{
    /// <summary>
    /// Every resource key a page looks up (TryFindResource, DynamicResource) must be in its language
    /// dictionary or in each of its skin dictionaries, since C_Layout may load any of the three.
    /// </summary>
    static class ResourceKeys
    {
        static readonly XName Key = XName.Get("Key", "http://schemas.microsoft.com/winfx/2006/xaml");

        public static void AssertFound(string resources, string[] sources, [CallerFilePath] string here = "")
        {
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", ".."));
            string code = string.Concat(sources.Select(s => File.ReadAllText(Path.Combine(root, s))));
            var keys = Regex.Matches(code, @"(?:TryFindResource\(""|DynamicResource )(\w+)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.NotEmpty(keys);
            var lang = Keys(Path.Combine(root, resources, "Resx_Lang_en-US.xaml"));
            foreach (string skin in new[] { "DC", "CC", "CM" })
            {
                var skinKeys = Keys(Path.Combine(root, resources, "Resource_Skin_" + skin + ".xaml"));
                Assert.DoesNotContain(keys, k => !lang.Contains(k) && !skinKeys.Contains(k));
            }
        }

        static HashSet<string> Keys(string file)
        {
            return new HashSet<string>(XDocument.Load(file).Root.Elements().Select(e => (string)e.Attribute(Key)));
        }
    }
}
