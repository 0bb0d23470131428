// Stand-in for the Torrozo.Core framework's data center.
using System;
using System.Collections.Concurrent;

namespace Torrozo.Core.RT.DataCenter
{
    public class SubscriptionAttribute : Attribute
    {
        public enum FLAG
        {
            IgnoreSaveDB,
        }
    }

    /// <summary>
    /// Published data by key; a poll runs the key's getter, so it gives the current value.
    /// </summary>
    public static class DATA
    {
        private static readonly ConcurrentDictionary<string, Func<object>> _getters = new ConcurrentDictionary<string, Func<object>>();

        public static void Subscribe(string key, Func<object> getter, SubscriptionAttribute.FLAG flag)
        {
            _getters[key] = getter;
        }

        public static object Poll(string key) => _getters.TryGetValue(key, out var getter) ? getter() : null;
    }
}
