using System.Collections.Generic;

namespace NB_Support
{
    /// <summary>
    /// One tag found by HtmlParser.
    /// </summary>
    public class HtmlTag
    {
        public string Name { get; set; }
        public Dictionary<string, string> Attributes { get; set; }
        public bool TrailingSlash { get; set; }
    }
}
