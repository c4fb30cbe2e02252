/*
 * Checks that each run of an odd number of backslashes gains one: one becomes two, and three
 * become four.
 */
using MelsaLor.API.Helper;
using Xunit;

namespace Backend.Tests.MelsaLorAPI
{
    public class BinderHelperTests
    {
        [Fact]
        public void EachOddBackslashRunGetsOneMoreBackslash()
        {
            Assert.Equal(@"a\\j b\\\\k", BinderHelper.ParseOddBackSlash(@"a\j b\\\k"));
        }
    }
}
