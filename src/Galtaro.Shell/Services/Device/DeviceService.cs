/*
 * Reports the device as not mobile; IsMobile is fixed false at construction.
 */
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Services.Device;

public class DeviceService : IDeviceService
{
    public bool IsMobile { get; }

    public DeviceService(ILogger<DeviceService> logger)
    {
        IsMobile = false;
    }
}
