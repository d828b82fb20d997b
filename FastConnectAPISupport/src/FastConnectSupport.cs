using System;
using System.Reflection;
using System.Threading;

using Dazzle.DB;

[assembly: AssemblyTitle("FastConnectAPISupport")]
[assembly: AssemblyProduct("FastConnectAPISupport")]
[assembly: AssemblyVersion("19.11.0.33")]

namespace FastConnectAPISupport
{
    public sealed class FastConnectSupport
    {
        /// <summary>
        /// A count of zero signals the no-reconnect event and any other count, negatives included,
        /// signals the reconnect event. Failures are only traced, never thrown.
        /// </summary>
        public static void InitialiseFcIsReconnectInProgressSessionSupport(int sessionCount)
        {
            bool eventCreated = false;

            try
            {
                // eventCreated is false when the named event already existed in this session. The
                // existing event is still set, but the error is traced.
                eventCreated = sessionCount == 0 ? EmitIsNoReconnectInProgressEvent() : EmitIsReconnectInProgressEvent();
            }
            catch (Exception e)
            {
                Tracer.DServices.Error("There was a problem while trying to initialise IsReconectInProgress Fast Connect SDK support: " + e.Message);
            }

            if (!eventCreated)
            {
                Tracer.DServices.Error("Unable to emit Fast Connect IsReconnectInProgress event.");
            }
        }

        // Held for the life of the process, as a named event ends with its last handle:
        private static EventWaitHandle waitHandleReconnect, waitHandleNoReconnect;

        private static bool EmitIsReconnectInProgressEvent()
        {
            bool eventCreated;
            // Manual reset keeps the event signalled for every waiter until it is reset, rather
            // than releasing just one.
            waitHandleReconnect = new EventWaitHandle(false, EventResetMode.ManualReset, "Local\\CTX_SSON_RECONNECTION", out eventCreated);

            // Signals the event has been created by setting it to a signaled state:
            waitHandleReconnect.Set();

            return eventCreated;
        }

        private static bool EmitIsNoReconnectInProgressEvent()
        {
            bool eventCreated;
            waitHandleNoReconnect = new EventWaitHandle(false, EventResetMode.ManualReset, "Local\\CTX_SSON_NORECONNECTION", out eventCreated);

            // Signals the event has been created by setting it to a signaled state:
            waitHandleNoReconnect.Set();

            return eventCreated;
        }
    }
}
