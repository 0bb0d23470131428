// Stand-in for the Torrozo.Core framework's event log.
using System;
using System.Collections.Generic;

namespace Torrozo.Core.RT.Event
{
    public enum EventEnum
    {
        DefaultInfo,
        DefaultAlarm,
        DefaultAlarmWithAutoCareReset,
        DefaultAlarmWithoutHostAndPPClead,
    }

    public record EventItem(string Module, EventEnum Kind, string Text);

    /// <summary>
    /// Keeps every posted message in order and prints each as one console line.
    /// </summary>
    public static class EV
    {
        private static readonly List<EventItem> _log = new List<EventItem>();

        public static IReadOnlyList<EventItem> Log => _log;

        public static void PostMessage(string module, EventEnum eventEnum, string message)
        {
            _log.Add(new EventItem(module, eventEnum, message));
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} [{eventEnum}] {module}: {message}");
        }

        public static void Clear() => _log.Clear();
    }
}
