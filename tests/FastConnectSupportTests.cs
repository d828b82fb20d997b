using System;
using System.IO;
using System.Threading;
using FastConnectAPISupport;
using Xunit;

public class FastConnectSupportTests
{
    const string NoReconnection = "Local\\CTX_SSON_NORECONNECTION", Reconnection = "Local\\CTX_SSON_RECONNECTION";

    static string Initialise(int sessionCount)
    {
        TextWriter original = Console.Error, error = new StringWriter();
        Console.SetError(error);
        FastConnectSupport.InitialiseFcIsReconnectInProgressSessionSupport(sessionCount);
        Console.SetError(original);
        return error.ToString();
    }

    [Theory]
    [InlineData(0, NoReconnection, Reconnection)]
    [InlineData(2, Reconnection, NoReconnection)]
    public void SetsOnlyTheEventOfTheCountAndReportsItExisted(int sessionCount, string set, string unset)
    {
        using (var expected = new EventWaitHandle(false, EventResetMode.ManualReset, set))
        using (var other = new EventWaitHandle(false, EventResetMode.ManualReset, unset))
        {
            Assert.Contains("Unable to emit", Initialise(sessionCount));
            Assert.True(expected.WaitOne(0));
            Assert.False(other.WaitOne(0));
        }
    }

    [Fact]
    public void CreatingTheEventReportsNothing()
    {
        Assert.Equal("", Initialise(1));
    }
}
