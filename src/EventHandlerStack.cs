/*
 * Keeps one stack of event handlers that runs when the current AppDomain unloads or the process
 * exits. PushHandler adds handlers and InvokeHandlers calls them, both under the same static lock,
 * so a handler cannot be pushed while the stack is being run.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

internal class EventHandlerStack : Stack
{
    private static object syncLock = new object();
    internal static EventHandlerStack Instance = new EventHandlerStack();

    [SecurityCritical]
    static EventHandlerStack()
    {
    }

    [SecuritySafeCritical]
    private EventHandlerStack()
    {
        // One delegate is subscribed to both events, so the stack runs on whichever event is
        // raised.
        EventHandler handler = new EventHandler(this.InvokeHandlers);
        AppDomain.CurrentDomain.DomainUnload += handler;
        AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [SecuritySafeCritical]
    internal void PushHandler(EventHandler eventHandler)
    {
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Monitor.Enter(syncLock, ref lockTaken);
            // Prepares the handler ahead of time so that it can be called in the constrained
            // region at shutdown.
            RuntimeHelpers.PrepareDelegate(eventHandler);
            this.Push(eventHandler);
        }
        finally
        {
            if (lockTaken)
                Monitor.Exit(syncLock);
        }
    }

    [SecurityCritical]
    [PrePrepareMethod]
    private void InvokeHandlers(object sender, EventArgs e)
    {
        bool lockTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Monitor.Enter(syncLock, ref lockTaken);
            // A Stack enumerates newest first, so the last handler pushed runs first.
            foreach (EventHandler handler in this)
                handler(sender, e);
        }
        finally
        {
            if (lockTaken)
                Monitor.Exit(syncLock);
        }
    }
}
