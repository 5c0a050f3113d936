/*
 * Scans HTML text forward for opening tags, either of one name or any name with "*", and returns
 * each as an HtmlTag with its attributes. ParseNext drives the scan: it skips comments, closing
 * tags and script bodies. For every other tag it calls ParseTag, which reads the name and
 * attributes through the smaller Parse helpers. All methods share the read position kept by the
 * TextParser base, so each call resumes where the previous one stopped and repeated calls walk
 * through the tags in order.
 */
using System;
using System.Collections.Generic;

namespace NB_Support
{
    /// <summary>
    /// Provides a method for parsing HTML.
    /// </summary>
    public class HtmlParser : TextParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HtmlParser"/> class.
        /// </summary>
        public HtmlParser() : base() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="HtmlParser"/> class.
        /// </summary>
        /// <param name="html">The HTML to parse.</param>
        public HtmlParser(string html) : base(html) { }

        /// <summary>
        /// Tries to locate the next tag in the current document.
        /// </summary>
        /// <param name="name">The tag name to find or '*'</param>
        /// <param name="tag">The next matching tag.</param>
        /// <returns>True if successful or False otherwise.</returns>
        public bool ParseNext(string name, out HtmlTag tag)
        {
            tag = null;
            if (string.IsNullOrEmpty(name))
                return false;

            // find the next <
            MoveTo('<');
            while (!EndOfText)
            {
                // Step past '<' so Peek looks at the first character of the tag.
                MoveAhead();

                char c = Peek();
                if (c == '!' && Peek(1) == '-' && Peek(2) == '-')
                {
                    // comment
                    MoveTo("-->", false);
                    // Comments are skipped whole, so tags written inside them are never reported.
                    MoveAhead("-->".Length);
                }
                else if (c == '/')
                {
                    // closing
                    MoveTo('>');
                    MoveAhead();
                }
                else
                {
                    bool inScript;
                    // ParseTag consumes the tag through '>' even when its name does not match, so
                    // the loop can go on from there.
                    bool success = ParseTag(name, ref tag, out inScript);
                    // The script body is skipped so a '<' inside script code is not read as a tag.
                    if (inScript)
                        MovePastScript();
                    if (success)
                        return true;
                }

                MoveTo('<');
            }

            return false;
        }

        protected bool ParseTag(string reqName, ref HtmlTag tag, out bool inScript)
        {
            bool found = false, isDoctype = false;
            inScript = false;

            // parse name
            string name = ParseTagName();
            if (string.Compare(name, "!DOCTYPE", true) == 0)
                isDoctype = true;
            else if (string.Compare(name, "script", true) == 0)
                inScript = true;

            // check name
            if ((reqName == "*" || string.Compare(name, reqName, true) == 0))
            {
                found = true;
                // Attributes use case-insensitive keys; a non-matching tag still has its
                // attributes read below but nothing is stored.
                tag = new HtmlTag { Name = name, Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            }

            // parse attributes
            MovePastWhitespace();
            while (Peek() != '>' && Peek() != NullChar)
            {
                if (Peek() == '/')
                {
                    // trailing slash
                    if (found)
                        tag.TrailingSlash = true;
                    MoveAhead();
                    MovePastWhitespace();
                    // A slash inside a script tag, as in <script />, means no body follows, so the
                    // script skip is cancelled.
                    inScript = false; // <script /> doesn't require a closing tag
                }
                else
                {
                    // attribute name or value
                    name = !isDoctype ? ParseAttributeName() : ParseAttributeValue();
                    MovePastWhitespace();

                    // attribute value
                    string value = string.Empty;
                    // An attribute with no '=' gets an empty value, e.g. <input disabled> stores
                    // disabled with "".
                    if (Peek() == '=')
                    {
                        MoveAhead();
                        MovePastWhitespace();
                        value = ParseAttributeValue();
                        MovePastWhitespace();
                    }

                    // add the attribute
                    if (found)
                    {
                        // When a name repeats, the last occurrence wins.
                        if (tag.Attributes.ContainsKey(name))
                            tag.Attributes.Remove(name);
                        tag.Attributes.Add(name, value);
                    }
                }
            }
            // Step past the closing '>' so the next search starts after this tag.
            MoveAhead();

            return found;
        }

        protected string ParseTagName()
        {
            int start = Position;

            // The name ends at whitespace or '>', so <br/> yields the name br/.
            while (!EndOfText && !char.IsWhiteSpace(Peek()) && Peek() != '>')
                MoveAhead();

            return Substring(start, Position);
        }

        protected string ParseAttributeName()
        {
            int start = Position;

            // Stopping at '=' lets a=1 split into name a and value 1 without spaces.
            while (!EndOfText && !char.IsWhiteSpace(Peek()) && Peek() != '>' && Peek() != '=')
                MoveAhead();

            return Substring(start, Position);
        }

        protected string ParseAttributeValue()
        {
            int start, end;
            char quote = Peek();

            if (quote == '"' || quote == '\'')
            {
                MoveAhead();
                start = Position;
                // A quoted value stops at the matching quote or a line break; the closing quote is
                // consumed only if it was actually reached.
                MoveTo(quote, '\r', '\n');
                end = Position;
                if (Peek() == quote)
                    MoveAhead();
            }
            else
            {
                start = Position;
                // Here quote holds the current character; an unquoted value runs until whitespace
                // or '>'.
                while (!EndOfText && !char.IsWhiteSpace(quote) && quote != '>')
                {
                    MoveAhead();
                    quote = Peek();
                }
                end = Position;
            }

            return Substring(start, end);
        }

        protected void MovePastScript()
        {
            while (!EndOfText)
            {
                MoveTo("</script", true);
                MoveAhead("</script".Length);
                // Only a match followed by '>' or whitespace ends the script; something like
                // </scripts keeps the search going.
                if (Peek() == '>' || char.IsWhiteSpace(Peek()))
                {
                    MoveTo('>');
                    MoveAhead();
                    break;
                }
            }
        }
    }
}
