/*
 * Wraps a named semaphore in the Global namespace, granting full control to the world SID, so
 * processes in different sessions share one slot count. Each instance holds at most one slot:
 * Enter waits for it, Release returns it, and Dispose returns any held slot before closing the
 * handle.
 */
using System;

public sealed class GlobalSingleSemaphore : IDisposable
{
    System.Threading.Semaphore semaphore;

    bool enter;
    bool disposed;

    public GlobalSingleSemaphore(string name, int count)
    {
        var sid = new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null);
        var semSec = new System.Security.AccessControl.SemaphoreSecurity();
        semSec.AddAccessRule(new System.Security.AccessControl.SemaphoreAccessRule(sid, System.Security.AccessControl.SemaphoreRights.FullControl, System.Security.AccessControl.AccessControlType.Allow));
        bool created;
        // Initial and maximum count are both count, so a newly created semaphore starts with every
        // slot free.
        semaphore = new System.Threading.Semaphore(count, count, @"Global\" + name, out created, semSec);
    }

    public bool Enter(int timeOut)
    {
        if (disposed)
            throw new ObjectDisposedException("GlobalSingleSemaphore");

        // A repeated Enter while holding returns true without waiting again.
        if (enter)
            return enter;
        
        enter = semaphore.WaitOne(timeOut);

        return enter;
    }

    public void Release()
    {
        if (disposed)
            throw new ObjectDisposedException("GlobalSingleSemaphore");

        if (!enter)
            return;

        semaphore.Release();
        enter = false;
    }

    public void Dispose()
    {
        if (!disposed)
        {
            if (enter)
                semaphore.Release();
            semaphore.Close();
            disposed = true;
        }
    }

}
