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
    /// Every resource key a page looks up (TryFindResource, DynamicResource) must be in each of its
    /// language dictionaries or in each of its skin dictionaries, since C_Layout and C_Localization
    /// may load any of them.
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
            foreach (string langFile in Directory.GetFiles(Path.Combine(root, resources), "Resx_Lang_*.xaml"))
            {
                var lang = Keys(langFile);
                foreach (string skin in new[] { "DC", "CC", "CM" })
                {
                    var skinKeys = Keys(Path.Combine(root, resources, "Resource_Skin_" + skin + ".xaml"));
                    Assert.DoesNotContain(keys, k => !lang.Contains(k) && !skinKeys.Contains(k));
                }
            }
        }

        /// <summary>The dictionary's own keys and those of the dictionaries it merges by relative Source.</summary>
        static HashSet<string> Keys(string file)
        {
            var root = XDocument.Load(file).Root;
            var keys = new HashSet<string>(root.Elements().Select(e => (string)e.Attribute(Key)));
            foreach (var merged in root.Descendants(root.Name).Where(e => e.Attribute("Source") != null))
                keys.UnionWith(Keys(Path.Combine(Path.GetDirectoryName(file), (string)merged.Attribute("Source"))));
            return keys;
        }
    }
}
