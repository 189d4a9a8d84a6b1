/*
 * Profiling sample calls with empty bodies, so they record nothing; both are marked obsolete and
 * point callers to the engine profiler's sample calls.
 */
using System;

namespace Platform.Utils {
    public static class ProfilingUtils {
        [Obsolete("Use UnityEngine.Profiling.Profiler.BeginSample instead. It works out of the box in PIX and Razor.")]
        public static void ProfilerBeginSample(string name) { }
        [Obsolete("Use UnityEngine.Profiling.Profiler.EndSample instead. It works out of the box in PIX and Razor.")]
        public static void ProfilerEndSample() { }
    }
}
