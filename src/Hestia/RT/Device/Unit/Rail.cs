using System;
using System.Xml;
using Torrozo.Core.RT.Device;
using Torrozo.Core.RT.Device.Unit;
using Torrozo.Core.RT.Event;
using Torrozo.Core.RT.IOCore;
using Torrozo.Hestia.Common;

namespace Torrozo.Hestia.RT.Device.Unit
{
    /// <summary>
    /// One feeding rail: its stop-signal input, its barcode reader, its product-code output, and
    /// what the host answered for the tag read on it.
    /// </summary>
    public class Rail : BaseDevice, IDevice
    {
        #region properties
        public int Number { get; }

        /// <summary>
        /// Material stopped on the rail.
        /// </summary>
        public bool StopSignal => _diStopSignal.Value;
        public string MaterialTag { get; private set; }
        public int Level { get; private set; }
        public HostRespStatus HostStatus { get; private set; }
        public string RecipeName { get; private set; }
        public bool NeedProcess { get; private set; }

        private readonly DIAccessor _diStopSignal;
        private readonly AOAccessor _aoProductCode;
        private readonly BarcodeReader _reader;
        #endregion

        public Rail(string module, XmlElement node)
        {
            Module = module;
            Name = node.GetAttribute("id");
            Display = node.GetAttribute("display");
            Number = Convert.ToInt32(node.GetAttribute("number"));
            _diStopSignal = ParseDiNode("diStopSignal", node);
            _aoProductCode = ParseAoNode("aoProductCode", node);
            _reader = ParseDeviceNode<BarcodeReader>("reader", node);
        }

        public void TrigScan() => _reader.Trigger();

        public void StopTrigScan() => _reader.Stop();

        /// <summary>
        /// Reads the reader's code into MaterialTag; true when a code was read.
        /// </summary>
        public bool ReadTag()
        {
            MaterialTag = _reader.Read();
            return !string.IsNullOrEmpty(MaterialTag);
        }

        public void Clear()
        {
            _reader.Stop();
            MaterialTag = null;
            HostStatus = HostRespStatus.Unknown;
            Level = 0;
        }

        /// <summary>
        /// Posts the request for the host link, which answers through SetHostInfo.
        /// </summary>
        public void RequestHost()
        {
            HostStatus = HostRespStatus.Unknown;
            EV.PostMessage(Module, EventEnum.DefaultInfo, $"Rail {Number} requests the recipe of tag {MaterialTag} from host");
        }

        public void SetHostInfo(HostRespStatus status, string recipeName, int level, bool needProcess)
        {
            HostStatus = status;
            RecipeName = recipeName;
            Level = level;
            NeedProcess = needProcess;
        }

        public void SetProductCode(float code)
        {
            _aoProductCode.Value = code;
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
