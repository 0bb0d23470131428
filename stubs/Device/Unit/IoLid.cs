// Stand-in for the chamber lid device of the Torrozo.Core framework: two sensor inputs.
using System.Xml;
using Torrozo.Core.Common.DeviceData;
using Torrozo.Core.RT.IOCore;

namespace Torrozo.Core.RT.Device.Unit
{
    public class IoLid : BaseDevice, IDevice
    {
        private readonly DIAccessor _diOpened;
        private readonly DIAccessor _diClosed;

        public IoLid(string module, XmlElement node)
        {
            Module = module;
            Name = node.GetAttribute("id");
            Display = node.GetAttribute("display");
            _diOpened = ParseDiNode("diOpened", node);
            _diClosed = ParseDiNode("diClosed", node);
        }

        /// <summary>
        /// Open or Close when exactly one sensor is high, else Unknown.
        /// </summary>
        public LidState LidStatus
        {
            get
            {
                if (_diOpened.Value == _diClosed.Value)
                    return LidState.Unknown;
                return _diOpened.Value ? LidState.Open : LidState.Close;
            }
        }

        public bool Initialize() => true;

        public void Monitor()
        {
        }

        public void Terminate()
        {
        }

        public void Reset()
        {
        }
    }
}
