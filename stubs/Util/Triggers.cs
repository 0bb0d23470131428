// Stand-in for the Torrozo.Core framework's edge triggers and timer.
using System.Diagnostics;

namespace Torrozo.Core.Util
{
    /// <summary>
    /// Falling edge: Q is true for the one pass on which CLK drops. It starts as RST leaves it,
    /// so an input that is already low fires once.
    /// </summary>
    public class F_TRIG
    {
        private bool _last = true;

        public bool Q { get; private set; }

        public bool CLK
        {
            set
            {
                Q = _last && !value;
                _last = value;
            }
        }

        public bool RST
        {
            set
            {
                if (value)
                {
                    _last = true;
                    Q = false;
                }
            }
        }
    }

    /// <summary>
    /// Rising and falling edge: R on the pass CLK rises, T on the pass it drops. It starts as RST
    /// leaves it, so an input that is already high fires R once.
    /// </summary>
    public class RD_TRIG
    {
        private bool _last;

        public bool R { get; private set; }

        public bool T { get; private set; }

        public bool CLK
        {
            set
            {
                R = !_last && value;
                T = _last && !value;
                _last = value;
            }
        }

        public bool RST
        {
            set
            {
                if (value)
                {
                    _last = false;
                    R = false;
                    T = false;
                }
            }
        }
    }

    public class DeviceTimer
    {
        private readonly Stopwatch _watch = new Stopwatch();

        /// <summary>
        /// Restarts the timer; this stand-in keeps no timeout.
        /// </summary>
        public void Start(double timeout) => _watch.Restart();

        /// <summary>
        /// Milliseconds since the last Start.
        /// </summary>
        public double GetElapseTime() => _watch.Elapsed.TotalMilliseconds;
    }
}
