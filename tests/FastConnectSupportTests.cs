/*
 * Checks that initialising with a session count signals the matching named event and leaves it
 * open, and that repeating a count produces error text.
 */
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
        // Console.Error is swapped for a StringWriter around the call so any error text it prints
        // is returned; the original writer is restored afterwards.
        TextWriter original = Console.Error, error = new StringWriter();
        Console.SetError(error);
        FastConnectSupport.InitialiseFcIsReconnectInProgressSessionSupport(sessionCount);
        Console.SetError(original);
        return error.ToString();
    }

    [Fact]
    public void SignalsOnlyTheEventOfTheCountAndKeepsItOpen()
    {
        Assert.Equal("", Initialise(0));
        Assert.True(EventWaitHandle.OpenExisting(NoReconnection).WaitOne(0));
        Assert.False(EventWaitHandle.TryOpenExisting(Reconnection, out _));
        Assert.Equal("", Initialise(2));
        Assert.True(EventWaitHandle.OpenExisting(Reconnection).WaitOne(0));
        Assert.Contains("Unable to emit", Initialise(2));
    }
}
