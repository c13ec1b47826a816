/*
 * Captures screen content through Windows.Graphics.Capture after the user picks a window or
 * display in a picker tied to the host window. A still capture starts a session, waits for the
 * first frame or for cancellation, and returns that frame as PNG bytes with a timestamped file
 * name. Recording keeps one VideoRecorder in a field between BeginVideoCaptureAsync and
 * StopVideoCaptureAsync. A one-slot semaphore guards that field, so a second begin during a
 * recording returns false, and stop takes the recorder out of the field before encoding and
 * disposing it.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Graphics.Capture;
using Windows.Graphics.DirectX;
using Windows.Graphics.DirectX.Direct3D11;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;
using WinRT.Interop;

namespace Galtaro.Shell.Services.Capture;

/// <summary>
/// Windows.Graphics.Capture-based screen capture.
///   - Still: CaptureImageAsync opens a WinRT picker, takes one frame, PNG-encodes.
///   - Video: BeginVideoCaptureAsync opens a persistent capture session into a
///     VideoRecorder; StopVideoCaptureAsync stops it and encodes it to an
///     animated GIF.
/// </summary>
public sealed class CaptureService : ICaptureService
{
    /// <summary>
    /// Holds the recording in progress and is null when idle; it is read and written only while
    /// _recorderGate is held.
    /// </summary>
    private VideoRecorder? _activeRecorder;
    private readonly SemaphoreSlim _recorderGate = new SemaphoreSlim(1, 1);

    public bool IsImageCaptureSupported => SafeIsGraphicsCaptureSupported();

    public bool IsVideoCaptureSupported => SafeIsGraphicsCaptureSupported();

    private static bool SafeIsGraphicsCaptureSupported()
    {
        // Any exception from the support check is reported as unsupported instead of reaching
        // callers of both properties.
        try { return GraphicsCaptureSession.IsSupported(); }
        catch { return false; }
    }

    public async Task<CapturedImage?> CaptureImageAsync(IntPtr hostHwnd, CancellationToken ct = default)
    {
        if (!SafeIsGraphicsCaptureSupported()) return null;

        var picker = new GraphicsCapturePicker();
        // The picker is given the host window handle as its owner before it is shown.
        InitializeWithWindow.Initialize(picker, hostHwnd);

        GraphicsCaptureItem? item;
        try { item = await picker.PickSingleItemAsync(); }
        catch { return null; }   // don't propagate a cancel into the WinUI dispatcher's unhandled handler
        if (item is null) return null;   // user cancelled

        ct.ThrowIfCancellationRequested();

        // One frame from Windows.Graphics.Capture, PNG-encoded.
        using var d3dDevice = ShellD3D11.CreateDevice();
        if (d3dDevice is null) throw new InvalidOperationException("Could not create Direct3D device for screen capture.");

        // The pool has a single BGRA buffer sized to the picked item, which suits the one frame
        // copied into a SoftwareBitmap below.
        using var framePool = Direct3D11CaptureFramePool.Create(
            d3dDevice, DirectXPixelFormat.B8G8R8A8UIntNormalized, 1, item.Size);
        using var session = framePool.CreateCaptureSession(item);

        var tcs = new TaskCompletionSource<Direct3D11CaptureFrame?>();
        // TrySetResult keeps only the first outcome, so later frames or a later cancellation
        // cannot change the result.
        framePool.FrameArrived += (s, _) =>
        {
            var f = s.TryGetNextFrame();
            tcs.TrySetResult(f);
        };
        session.StartCapture();

        Direct3D11CaptureFrame? capturedFrame;
        // Cancellation completes the task with null instead of throwing, so a cancelled capture
        // returns null just as a dismissed picker does.
        using (ct.Register(() => tcs.TrySetResult(null)))  // unblock if cancelled
        {
            capturedFrame = await tcs.Task.ConfigureAwait(false);
        }
        if (capturedFrame is null) return null;
        using var frame = capturedFrame;

        using var bitmap = await SoftwareBitmap.CreateCopyFromSurfaceAsync(frame.Surface, BitmapAlphaMode.Premultiplied);
        using var pngStream = new InMemoryRandomAccessStream();
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, pngStream);
        encoder.SetSoftwareBitmap(bitmap);
        await encoder.FlushAsync();

        pngStream.Seek(0);
        // The encoded stream's size sets both the buffer length and the number of bytes the reader
        // loads, so the whole PNG is copied.
        var bytes = new byte[pngStream.Size];
        using var reader = new DataReader(pngStream.GetInputStreamAt(0));
        await reader.LoadAsync((uint)pngStream.Size);
        reader.ReadBytes(bytes);

        return new CapturedImage(bytes, $"screenshot-{DateTime.Now:yyyyMMdd-HHmmss}.png", "image/png");
    }

    public async Task<bool> BeginVideoCaptureAsync(IntPtr hostHwnd, CancellationToken ct = default)
    {
        if (!SafeIsGraphicsCaptureSupported()) return false;

        // The gate stays held across the picker await, so a concurrent begin waits here and then
        // finds the active recorder.
        await _recorderGate.WaitAsync(ct);
        try
        {
            if (_activeRecorder is not null) return false;

            var picker = new GraphicsCapturePicker();
            InitializeWithWindow.Initialize(picker, hostHwnd);

            GraphicsCaptureItem? item;
            try { item = await picker.PickSingleItemAsync(); }
            catch { return false; }
            if (item is null) return false;   // user cancelled the picker

            var recorder = new VideoRecorder();
            if (!recorder.Start(item)) return false;

            _activeRecorder = recorder;
            return true;
        }
        finally { _recorderGate.Release(); }
    }

    public async Task<CapturedVideo?> StopVideoCaptureAsync(CancellationToken ct = default)
    {
        await _recorderGate.WaitAsync(ct);
        VideoRecorder? recorder;
        // The field is cleared under the gate, so only one stop call receives the recorder and a
        // concurrent stop gets null.
        try { recorder = _activeRecorder; _activeRecorder = null; }
        finally { _recorderGate.Release(); }
        if (recorder is null) return null;

        try
        {
            // Encoding runs outside the gate, so a new recording can begin while this one is still
            // encoding.
            var bytes = await recorder.StopAndEncodeAsync(ct);
            if (bytes is null) return null;
            return new CapturedVideo(bytes, $"recording-{DateTime.Now:yyyyMMdd-HHmmss}.gif", "image/gif");
        }
        finally
        {
            // The recorder is disposed whether encoding returns bytes, returns null, or throws.
            recorder.Dispose();
        }
    }
}
