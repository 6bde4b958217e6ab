using Pin.WinForm;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        [Fact]
        public void BzMathRoundsHalfAwayFromZero()
        {
            Assert.Equal(2.35m, BzMath.Round(2.345m, 2));
            Assert.Equal(-2.35m, BzMath.Round(-2.345m, 2));
        }
    }
}
