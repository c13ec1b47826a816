/*
 * Declares capture of a host window, given by its native handle, as one still image or as a video
 * begun and later stopped.
 */
namespace Galtaro.Shell.Services.Capture;

/// <summary>Screen capture (image and video) of the host window.</summary>
public interface ICaptureService
{
    bool IsImageCaptureSupported { get; }

    bool IsVideoCaptureSupported { get; }

    Task<CapturedImage?> CaptureImageAsync(IntPtr hostHwnd, CancellationToken ct = default);

    Task<bool> BeginVideoCaptureAsync(IntPtr hostHwnd, CancellationToken ct = default);

    /// <summary>
    /// Takes no window handle, so it ends the video that BeginVideoCaptureAsync started; the result
    /// can be null.
    /// </summary>
    Task<CapturedVideo?> StopVideoCaptureAsync(CancellationToken ct = default);
}
