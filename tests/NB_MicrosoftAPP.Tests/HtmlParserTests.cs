/*
 * Exercises HtmlParser through repeated ParseNext calls, checking tag names, attributes, trailing
 * slashes, and which markup the parser skips or stops at.
 */
using System.Collections.Generic;
using NB_Support;
using Xunit;

namespace NB_MicrosoftAPP.Tests
{
    public class HtmlParserTests
    {
        /// <summary>
        /// Loops until ParseNext returns false, so the list holds every matching tag in document
        /// order.
        /// </summary>
        static List<HtmlTag> All(string html, string name)
        {
            var parser = new HtmlParser(html);
            var tags = new List<HtmlTag>();
            HtmlTag tag;
            while (parser.ParseNext(name, out tag))
                tags.Add(tag);
            return tags;
        }

        [Fact]
        public void FindsEachLinkWithItsAttributes()
        {
            var links = All("See <A HREF=\"https://a.example/x?y=1\" target='_blank'>here</A> or <a href=/b data-x>there</a>.", "a");

            Assert.Equal(2, links.Count);
            // Matching ignores case, but Name keeps the case written in the source.
            Assert.Equal("A", links[0].Name);
            Assert.Equal("https://a.example/x?y=1", links[0].Attributes["href"]);
            Assert.Equal("_blank", links[0].Attributes["TARGET"]);
            Assert.Equal("/b", links[1].Attributes["href"]);
            Assert.Equal("", links[1].Attributes["data-x"]);
        }

        [Fact]
        public void SkipsScriptsCommentsAndOtherTags()
        {
            // The a tags inside the comment and the script, even in a quoted string, must not
            // match.
            var tags = All("<p>1</p><!-- <a href=c> --><script>if (a<b) { x = '<a href=s>'; }</script ><br/><a href=\"ok\">2</a>", "a");

            Assert.Single(tags);
            Assert.Equal("ok", tags[0].Attributes["href"]);
        }

        [Fact]
        public void AnyTagWithStar_AndTrailingSlash()
        {
            var tags = All("<!DOCTYPE html><br /><img src=x />", "*");

            // The star matches every tag, including the DOCTYPE declaration, whose name keeps its
            // leading !.
            Assert.Equal(new[] { "!DOCTYPE", "br", "img" }, tags.ConvertAll(t => t.Name));
            Assert.True(tags[1].TrailingSlash);
            Assert.True(tags[2].TrailingSlash);
            Assert.Equal("x", tags[2].Attributes["src"]);
        }

        [Fact]
        public void UnterminatedMarkupEndsTheSearch()
        {
            Assert.Empty(All("<script>no end <a href=x>", "a"));
            // An unclosed quote still yields a tag, and the value stops before the newline.
            var open = All("<a href=\"broken\nnext\">", "a");
            Assert.Equal("broken", Assert.Single(open).Attributes["href"]);
            Assert.Empty(All("text <!-- no end", "a"));
        }
    }
}
