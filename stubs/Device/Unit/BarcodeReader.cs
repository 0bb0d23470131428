// Stand-in for a rail's barcode scanner hardware.
using System.Xml;

namespace Torrozo.Core.RT.Device.Unit
{
    public class BarcodeReader : BaseDevice, IDevice
    {
        private bool _on;

        public BarcodeReader(string module, XmlElement node)
        {
            Module = module;
            Name = node.GetAttribute("id");
        }

        /// <summary>
        /// The label in front of the scanner.
        /// </summary>
        public string Code { get; set; }

        public void Trigger() => _on = true;

        public void Stop() => _on = false;

        /// <summary>
        /// The label while the scanner is on, null while it is off.
        /// </summary>
        public string Read() => _on ? Code : null;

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
