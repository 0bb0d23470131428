// Stand-in for the Torrozo.Core framework's group of alarm inputs.
using System.Collections.Generic;
using Torrozo.Core.RT.Event;
using Torrozo.Core.RT.IOCore;

namespace Torrozo.Core.RT.Device.Common
{
    /// <summary>
    /// Posts an entry's message once when its input rises. An auto-reset entry re-arms when its
    /// input drops; a latched one only on Reset.
    /// </summary>
    public class GroupDiTrigger
    {
        private readonly List<bool> _posted = new List<bool>();

        public string Module { get; set; }
        public string ModuleDisplay { get; set; }

        public List<(DIAccessor Item1, string Message, EventEnum Kind, bool AutoReset)> Members { get; } = new List<(DIAccessor, string, EventEnum, bool)>();

        public void Add(DIAccessor di, string message, EventEnum eventEnum, bool autoReset)
        {
            Members.Add((di, message, eventEnum, autoReset));
            _posted.Add(false);
        }

        public void Monitor()
        {
            for (int i = 0; i < Members.Count; i++)
            {
                var member = Members[i];
                if (member.Item1.Value && !_posted[i])
                {
                    EV.PostMessage(Module, member.Kind, member.Message);
                    _posted[i] = true;
                }
                else if (!member.Item1.Value && member.AutoReset)
                {
                    _posted[i] = false;
                }
            }
        }

        public void Reset()
        {
            for (int i = 0; i < _posted.Count; i++)
                _posted[i] = false;
        }
    }
}
