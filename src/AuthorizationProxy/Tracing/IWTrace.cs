/*
 * Writes method entry and exit events through one shared TraceSource. Entry logs a Start event
 * with a round-trip timestamp. Exit logs a Stop event whose elapsed time comes from the entry time
 * the caller hands back.
 */
namespace MinoTia.Tracing {
    using System;
    using System.Diagnostics;
    using System.Reflection;

    // Entry/exit tracing through the TraceSource "IWTrace"; an application switches it on in its config file.
    public static class IWTrace {
        private static readonly TraceSource _source = new TraceSource("IWTrace");

        /// <summary>
        /// Lets a caller skip gathering the method and time when Start events would be dropped.
        /// </summary>
        public static bool IsEntryEnabled {
            get { return _source.Switch.ShouldTrace(TraceEventType.Start); }
        }

        public static bool IsExitEnabled {
            get { return _source.Switch.ShouldTrace(TraceEventType.Stop); }
        }

        public static void Entry(MethodBase method, DateTime time) {
            _source.TraceEvent(TraceEventType.Start, 0, "Entry {0}.{1} at {2:o}", method.DeclaringType, method.Name, time);
        }

        public static void Exit(MethodBase method, DateTime time, DateTime entryTime) {
            // An entry time of 10:00:00.000 and an exit time of 10:00:00.250 give "after 250 ms".
            _source.TraceEvent(TraceEventType.Stop, 0, "Exit {0}.{1} after {2} ms", method.DeclaringType, method.Name, (time - entryTime).TotalMilliseconds);
        }
    }
}
