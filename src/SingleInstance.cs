using System;
using System.Threading;

public class SingleInstance : IDisposable
{
    public Mutex mutex;

    /// <summary>
    /// The mutex starts unowned. Processes using the same name share it.
    /// </summary>
    public SingleInstance(string mutexname)
    {
        mutex = new Mutex(false, mutexname);
    }
    private void Cleanup()
    {
        // ReleaseMutex must run on the thread that acquired the mutex.
        try
        {
            mutex.ReleaseMutex();
        }
        catch (ApplicationException)
        {
            // not owned by this thread; nothing to release
        }
    }

    /// <summary>
    /// Waits up to delay milliseconds. True means another holder kept the mutex; any exception
    /// counts as not running.
    /// </summary>
    public bool IsRunning(int delay)
    {
        try
        {
            // this instance obtains exclusive ownership of the mutex
            return (!mutex.WaitOne(delay, true));
        }
        catch (Exception)
        {
            return false;
        }
    }
    /// <summary>
    /// Same check with a fixed 5 ms wait.
    /// </summary>
    public bool IsRunning()
    {
        try
        {
            // this instance obtains exclusive ownership of the mutex
            return (!mutex.WaitOne(5, true));
        }
        catch (Exception)
        {
            return false;
        }
    }
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            Cleanup();
        }
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
