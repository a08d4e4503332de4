using System;
using Xunit;

namespace Hmi.Tests
{
    public class StartTests
    {
        [Fact]
        public void FaultReportOfNoExceptionIsEmpty()
        {
            Assert.Equal("", Program.GetExceptionMsg(null, "ignored"));
        }
    }
}
