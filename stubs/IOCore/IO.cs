// Stand-in for the Torrozo.Core framework's IO core: a memory image of the PLC's points.
using System.Collections.Concurrent;

namespace Torrozo.Core.RT.IOCore
{
    /// <summary>
    /// The IO points by name. A point is created on first use, and every later use of the same
    /// name gets the same point.
    /// </summary>
    public static class IO
    {
        public static IoPoints<DIAccessor> DI { get; } = new IoPoints<DIAccessor>();
        public static IoPoints<DOAccessor> DO { get; } = new IoPoints<DOAccessor>();
        public static IoPoints<AIAccessor> AI { get; } = new IoPoints<AIAccessor>();
        public static IoPoints<AOAccessor> AO { get; } = new IoPoints<AOAccessor>();

        /// <summary>
        /// Drops every point, so the next use starts from a fresh image.
        /// </summary>
        public static void Clear()
        {
            DI.Clear();
            DO.Clear();
            AI.Clear();
            AO.Clear();
        }
    }

    public class IoPoints<T> where T : new()
    {
        private readonly ConcurrentDictionary<string, T> _points = new ConcurrentDictionary<string, T>();

        public T this[string name] => _points.GetOrAdd(name, _ => new T());

        public void Clear() => _points.Clear();
    }

    public class DIAccessor
    {
        public bool Value { get; set; }
    }

    public class DOAccessor
    {
        public bool Value { get; set; }
    }

    public class AIAccessor
    {
        public float Value { get; set; }
    }

    public class AOAccessor
    {
        public float Value { get; set; }
    }
}
