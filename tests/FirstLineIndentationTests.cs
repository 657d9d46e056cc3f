/*
 * Checks that FirstLineIndentation values count as equal, through ==, != and Equals, with matching
 * hash codes, only when both the indentation amount and the hanging flag match.
 */
using Infragistics.Documents.RichText;
using Xunit;

namespace Program.Tests
{
    public class FirstLineIndentationTests
    {
        [Fact]
        public void EqualityCountsTheAmountAndTheHangingFlag()
        {
            FirstLineIndentation a = new FirstLineIndentation(new Indentation(12), false);

            Assert.True(a == new FirstLineIndentation(new Indentation(12), false));
            Assert.True(a.Equals((object)new FirstLineIndentation(new Indentation(12), false)));
            Assert.Equal(a.GetHashCode(), new FirstLineIndentation(new Indentation(12), false).GetHashCode());
            Assert.True(a != new FirstLineIndentation(new Indentation(12), true));
            Assert.NotEqual(a.GetHashCode(), new FirstLineIndentation(new Indentation(12), true).GetHashCode());
            Assert.True(a != new FirstLineIndentation(new Indentation(6), false));
            // A bare Indentation of the same amount is another type, so it is not equal to the
            // first-line value.
            Assert.False(a.Equals(new Indentation(12)));
        }
    }
}
