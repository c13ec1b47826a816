namespace Galtaro.Shell.Services.Device;

/// <summary>Facts about the device the app runs on.</summary>
public interface IDeviceService
{
    bool IsMobile { get; }
}
