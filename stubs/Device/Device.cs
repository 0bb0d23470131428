// Stand-in for the Torrozo.Core framework's device base, device registry and operation dispatch.
using System;
using System.Collections.Generic;
using System.Xml;
using Torrozo.Core.RT.Event;
using Torrozo.Core.RT.IOCore;
using Torrozo.Core.RT.SCCore;

namespace Torrozo.Core.RT.Device
{
    public interface IDevice
    {
        string Module { get; }
        string Name { get; }
        bool Initialize();
        void Monitor();
        void Terminate();
        void Reset();
    }

    public delegate bool OperationFunction(out string reason, int time, object[] param);

    /// <summary>
    /// Names and the helpers that turn a config node's attributes into points, SC items and
    /// linked devices. An absent attribute gives null.
    /// </summary>
    public class BaseDevice
    {
        public string Module { get; set; }
        public string Name { get; set; }
        public string Display { get; set; }
        public string DeviceID { get; set; }

        protected DIAccessor ParseDiNode(string name, XmlElement node) => Point(IO.DI, name, node);
        protected DOAccessor ParseDoNode(string name, XmlElement node) => Point(IO.DO, name, node);
        protected AIAccessor ParseAiNode(string name, XmlElement node) => Point(IO.AI, name, node);
        protected AOAccessor ParseAoNode(string name, XmlElement node) => Point(IO.AO, name, node);

        protected SCItem<double> ParseScNodeDouble(string name, XmlElement node) => new SCItem<double>(node.GetAttribute(name));
        protected SCItem<int> ParseScNodeInteger(string name, XmlElement node) => new SCItem<int>(node.GetAttribute(name));
        protected SCItem<bool> ParseScNodeBool(string name, XmlElement node) => new SCItem<bool>(node.GetAttribute(name));

        protected T ParseDeviceNode<T>(string name, XmlElement node) where T : class => DEVICE.GetDevice<T>(node.GetAttribute(name));

        private static T Point<T>(IoPoints<T> points, string name, XmlElement node) where T : class, new()
        {
            var key = node.GetAttribute(name);
            return key.Length == 0 ? null : points[key];
        }
    }

    /// <summary>
    /// The device registry by "Module.Name" and the operation registry by operation name.
    /// </summary>
    public static class DEVICE
    {
        private static readonly Dictionary<string, IDevice> _devices = new Dictionary<string, IDevice>();
        private static readonly Dictionary<string, OperationFunction> _operations = new Dictionary<string, OperationFunction>();

        public static T GetDevice<T>(string name) where T : class => _devices.TryGetValue(name, out var device) ? device as T : null;

        public static void Register(string name, OperationFunction function)
        {
            _operations[name] = function;
        }

        public static bool Do(string name, out string reason, params object[] param)
        {
            if (!_operations.TryGetValue(name, out var function))
            {
                reason = $"Unknown operation {name}";
                return false;
            }
            return function(out reason, 0, param);
        }

        /// <summary>
        /// The host's load: starts a fresh image (devices, operations, IO points, event log),
        /// creates each Device node's class with (module, node), registers them in file order,
        /// then calls Initialize on each.
        /// </summary>
        public static List<IDevice> Load(string path)
        {
            _devices.Clear();
            _operations.Clear();
            IO.Clear();
            EV.Clear();

            var doc = new XmlDocument();
            doc.Load(path);
            var devices = new List<IDevice>();
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("Device"))
            {
                var type = Type.GetType(node.GetAttribute("class"), true);
                var device = (IDevice)Activator.CreateInstance(type, node.GetAttribute("module"), node);
                _devices[$"{device.Module}.{device.Name}"] = device;
                devices.Add(device);
            }
            devices.ForEach(device => device.Initialize());
            return devices;
        }
    }
}
