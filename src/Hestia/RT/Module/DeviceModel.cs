using Torrozo.Core.RT.Device;
using Torrozo.Core.RT.Device.Unit;

namespace Torrozo.Hestia.RT.Module
{
    /// <summary>
    /// Devices that the platform's code reaches by their role rather than through its config node.
    /// </summary>
    public static class DeviceModel
    {
        /// <summary>
        /// Taken from the device registry, so it is the lid of the last load.
        /// </summary>
        public static IoLid ChamberLid => DEVICE.GetDevice<IoLid>("TM.ChamberLid");
    }
}
