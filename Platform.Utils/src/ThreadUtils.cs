/*
 * Thread helpers: name and priority changes apply to Thread.CurrentThread, so they must run on the
 * thread being set up. Background threads are returned unstarted and need a StartBackgroundThread
 * call; affinity, release and clear calls have no effect.
 */
using System.Threading;

namespace Platform.Utils {
    public static class ThreadUtils {
        public static void SetThreadName(string name) {
            Thread.CurrentThread.Name = name;
        }

        public static void SetThreadAffinityMask(int affinityMask) { // ignore thread affinity mask
        }

        public static void SetThreadPriority(ThreadPriority priority) {
            Thread.CurrentThread.Priority = priority;
        }

        public static Thread AcquireBackgroundThread(ThreadStart start) {
            // A background thread does not keep the process alive once all foreground threads have
            // ended.
            return new Thread(start) { IsBackground = true };
        }

        public static Thread AcquireBackgroundThread(ParameterizedThreadStart start) {
            return new Thread(start) { IsBackground = true };
        }

        public static bool ReleaseBackgroundThread(Thread thread) {
            return true;
        }

        public static bool StartBackgroundThread(Thread thread) {
            if (thread != null) {
                thread.Start();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for a null thread instead of throwing; Thread.Start with a parameter
        /// throws if the thread was built from a plain ThreadStart.
        /// </summary>
        public static bool StartBackgroundThread(Thread thread, object parameter) {
            if (thread != null) {
                thread.Start(parameter);
                return true;
            }
            return false;
        }

        public static void ClearBackgroundThreads() {
        }
    }
}
