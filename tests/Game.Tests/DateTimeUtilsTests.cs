using System;
using TelleFen;
using Xunit;

namespace Game.Tests
{
    public class DateTimeUtilsTests
    {
        [Fact]
        public void FormatedTimeLeavesOutZeroParts()
        {
            Assert.Equal("01H 05S ", new TimeSpan(0, 1, 0, 5).ToFormatedStringTime());
            Assert.Equal(string.Empty, TimeSpan.Zero.ToFormatedStringTime());
        }
    }
}
