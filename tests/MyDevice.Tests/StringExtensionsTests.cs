/*
 * Checks the string extensions, including a null receiver, which matches nothing rather than
 * throwing.
 */
using UC_Dynamic;
using Xunit;

namespace MyDevice.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void ContainsAllOfSeveralIgnoringCase()
        {
            Assert.True("Intel(R) Xeon(R) E-2276M CPU".IgnoreCaseContains("xeon", "e-2276m"));
            // Every argument must be found: "E-2286M" lacks "e-2276m", so the match fails.
            Assert.False("Intel(R) Xeon(R) E-2286M CPU".IgnoreCaseContains("xeon", "e-2276m"));
        }

        [Fact]
        public void NullStringMatchesNothing()
        {
            Assert.False(((string)null).IgnoreCaseContains("a"));
            Assert.False(((string)null).IgnoreCaseContains("a", "b"));
            Assert.False(((string)null).IgnoreCaseEquals(null));
            Assert.Equal(-1, ((string)null).IgnoreCaseIndexOf("a"));
        }

        [Fact]
        public void WordCountSkipsRunsOfSpacesAndTellsNullFromEmpty()
        {
            // The double space and the trailing space add no words, so "a  b " counts 2; null
            // gives -1, which tells it apart from empty.
            Assert.Equal(2, "a  b ".WordCount());
            Assert.Equal(0, "".WordCount());
            Assert.Equal(-1, ((string)null).WordCount());
        }

        [Fact]
        public void SplitDropsEmptyEntries()
        {
            // Splitting "i7--10750H." leaves empty pieces between the dashes and after the dot;
            // both are dropped.
            Assert.Equal(new[] { "i7", "10750H" }, "i7--10750H.".SplitRemoveEmptyEntries(' ', '-', '.'));
            Assert.Empty(((string)null).SplitRemoveEmptyEntries(','));
        }
    }
}
