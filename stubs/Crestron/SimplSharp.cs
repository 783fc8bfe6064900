// Stand-in for the control processor's SIMPL+ runtime: the Crestron.SimplSharp locking types that the
// modules call, on .NET's own primitives.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        public void Enter() { Monitor.Enter(this); }

        public void Leave() { Monitor.Exit(this); }
    }

    public class CEvent
    {
        readonly EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset);

        public void Close() { handle.Close(); }

        public bool Reset() { return handle.Reset(); }

        public bool Set() { return handle.Set(); }

        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Close(); }

        public bool WaitForMutex() { return mutex.WaitOne(); }

        public void ReleaseMutex() { mutex.ReleaseMutex(); }
    }
}
