using System;

namespace NB_Support
{
    /// <summary>
    /// Walks a text one character at a time; the base of HtmlParser. Positions never pass the end
    /// of the text, where Peek returns NullChar.
    /// </summary>
    public class TextParser
    {
        public const char NullChar = '\0';

        private string _text;
        private int _pos;

        public TextParser() : this(null) { }

        public TextParser(string text)
        {
            _text = text ?? string.Empty;
            _pos = 0;
        }

        public int Position
        {
            get { return _pos; }
        }

        public bool EndOfText
        {
            get { return _pos >= _text.Length; }
        }

        public char Peek()
        {
            return Peek(0);
        }

        /// <summary>
        /// The character ahead characters past the current position, or NullChar past the end.
        /// </summary>
        public char Peek(int ahead)
        {
            int pos = _pos + ahead;
            if (pos < _text.Length)
                return _text[pos];
            return NullChar;
        }

        public void MoveAhead()
        {
            MoveAhead(1);
        }

        public void MoveAhead(int ahead)
        {
            _pos = Math.Min(_pos + ahead, _text.Length);
        }

        /// <summary>
        /// Moves to the next occurrence of s, or to the end of the text when there is none.
        /// </summary>
        public void MoveTo(string s, bool ignoreCase)
        {
            _pos = _text.IndexOf(s, _pos, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            if (_pos < 0)
                _pos = _text.Length;
        }

        public void MoveTo(char c)
        {
            _pos = _text.IndexOf(c, _pos);
            if (_pos < 0)
                _pos = _text.Length;
        }

        /// <summary>
        /// Moves to the next occurrence of any of chars, or to the end of the text when there is none.
        /// </summary>
        public void MoveTo(params char[] chars)
        {
            _pos = _text.IndexOfAny(chars, _pos);
            if (_pos < 0)
                _pos = _text.Length;
        }

        public void MovePastWhitespace()
        {
            while (char.IsWhiteSpace(Peek()))
                MoveAhead();
        }

        /// <summary>
        /// The text from start up to, not including, end.
        /// </summary>
        public string Substring(int start, int end)
        {
            return _text.Substring(start, end - start);
        }
    }
}
