using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Graphics.Capture;
using Windows.Graphics.DirectX;
using Windows.Graphics.DirectX.Direct3D11;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace Galtaro.Shell.Services.Capture;

/// <summary>
/// Records a <c>GraphicsCaptureItem</c> into an animated GIF.
///
/// A dedicated D3D11 device and a <c>Direct3D11CaptureFramePool</c> are created on the capture item.
/// Every <see cref="FrameIntervalMs"/> one frame is copied into a <see cref="SoftwareBitmap"/> and kept
/// in memory, up to <see cref="MaxFrames"/> frames. <see cref="StopAndEncodeAsync"/> stops the capture,
/// encodes the kept frames into a GIF and disposes them.
/// </summary>
internal sealed class VideoRecorder : IDisposable
{
    /// <summary>
    /// Matches the 25-centisecond GIF delay written per frame in StopAndEncodeAsync; change both
    /// together.
    /// </summary>
    const int FrameIntervalMs = 250;  // ~4 fps
    /// <summary>
    /// At one kept frame per 250 ms, 120 frames cover about 30 seconds; later frames are disposed,
    /// not queued.
    /// </summary>
    const int MaxFrames = 120;        // 30s cap at 4 fps
    /// <summary>
    /// A 1920x1080 frame is encoded at 1280x720.
    /// </summary>
    const int MaxDimension = 1280;    // longest edge; aspect preserved

    IDirect3DDevice? _device;
    Direct3D11CaptureFramePool? _framePool;
    GraphicsCaptureSession? _session;
    volatile bool _stopped;
    DateTime _lastCaptureUtc = DateTime.MinValue;
    readonly List<SoftwareBitmap> _frames = new();
    readonly object _framesLock = new();

    /// <summary>Spin up the capture pool + a dedicated D3D11 device on the given item.</summary>
    public bool Start(GraphicsCaptureItem item)
    {
        // The frame pool needs a WinRT device wrapping a hardware D3D11 device; on failure nothing
        // is created and the caller gets false.
        _device = Direct3DDeviceFactory.CreateDevice();
        if (_device is null) return false;
        // Two buffers keep the pool small; every arrived frame must be taken and disposed, or
        // capture stalls once both are held.
        _framePool = Direct3D11CaptureFramePool.Create(
            _device,
            DirectXPixelFormat.B8G8R8A8UIntNormalized,
            numberOfBuffers: 2,
            item.Size);
        _session = _framePool.CreateCaptureSession(item);
        // Subscribed before StartCapture so no early frame is missed.
        _framePool.FrameArrived += OnFrameArrived;
        _session.StartCapture();
        return true;
    }

    void OnFrameArrived(Direct3D11CaptureFramePool sender, object args)
    {
        // Frames arriving after stop or dispose are dropped without being read.
        if (_stopped) return;
        var now = DateTime.UtcNow;
        // Throttles to one kept frame per FrameIntervalMs; MinValue makes the first frame always
        // pass.
        if ((now - _lastCaptureUtc).TotalMilliseconds < FrameIntervalMs)
        {
            // Drain the frame we're not capturing this tick — required so
            // DXGI's free-buffer count doesn't drain to zero.
            using var _ = sender.TryGetNextFrame();
            return;
        }
        _lastCaptureUtc = now;

        var frame = sender.TryGetNextFrame();
        if (frame is null) return;
        try
        {
            // Capture frame: GPU surface → CPU SoftwareBitmap, kept until encoding or disposal.
            SoftwareBitmap? bmp = null;
            try
            {
                // Blocks the frame-pool callback until the copy finishes, so the surface is still
                // valid when frame is disposed below.
                bmp = SoftwareBitmap.CreateCopyFromSurfaceAsync(frame.Surface, BitmapAlphaMode.Premultiplied).AsTask().GetAwaiter().GetResult();
            }
            catch
            {
                // A failed copy skips this tick only; the finally still releases the frame back to
                // the pool.
                return;
            }

            lock (_framesLock)
            {
                // Rechecked under the lock so a frame that raced StopAndEncodeAsync or Dispose is
                // freed here rather than leaked into a cleared list.
                if (_stopped || _frames.Count >= MaxFrames)
                {
                    bmp.Dispose();
                    return;
                }
                _frames.Add(bmp);
            }
        }
        finally
        {
            frame.Dispose();
        }
    }

    /// <summary>
    /// Stop, dispose, encode captured frames to a GIF byte blob. The encoder writes into an
    /// <see cref="Windows.Storage.Streams.InMemoryRandomAccessStream"/>, whose content is returned.
    /// Returns <c>null</c> when no frame was captured. Both the stream and the list of
    /// SoftwareBitmaps are disposed before returning.
    /// </summary>
    public async Task<byte[]?> StopAndEncodeAsync(CancellationToken ct)
    {
        // Set first so a callback already running discards its bitmap instead of adding it after
        // the snapshot.
        _stopped = true;
        _session?.Dispose();
        if (_framePool is not null) _framePool.FrameArrived -= OnFrameArrived;
        _framePool?.Dispose();
        List<SoftwareBitmap> snapshot;
        lock (_framesLock)
        {
            // Ownership of the bitmaps moves to the snapshot; the finally below disposes them even
            // if encoding throws or is cancelled.
            snapshot = new List<SoftwareBitmap>(_frames);
            _frames.Clear();
        }
        if (snapshot.Count == 0) return null;

        try
        {
            using var stream = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.GifEncoderId, stream);
            // ~4 fps → ~250 ms per frame; GIF delay is in 10 ms units.
            ushort delayCentiseconds = 25;
            var props = new BitmapPropertySet
            {
                { "/grctlext/Delay", new BitmapTypedValue(delayCentiseconds, Windows.Foundation.PropertyType.UInt16) },
            };
            foreach (var bmp in snapshot)
            {
                // Cancellation is only observed between frames; a frame already being written
                // completes first.
                ct.ThrowIfCancellationRequested();
                var (w, h) = FitWithin(bmp.PixelWidth, bmp.PixelHeight, MaxDimension);
                encoder.SetSoftwareBitmap(bmp);
                encoder.BitmapTransform.ScaledWidth = (uint)w;
                encoder.BitmapTransform.ScaledHeight = (uint)h;
                await encoder.BitmapProperties.SetPropertiesAsync(props);
                // GoToNextFrameAsync after the last frame would append an empty frame, so it is
                // skipped for the final bitmap.
                if (!ReferenceEquals(bmp, snapshot[^1]))
                    await encoder.GoToNextFrameAsync();
            }
            await encoder.FlushAsync();

            stream.Seek(0);
            var buffer = new byte[stream.Size];
            using var reader = new DataReader(stream.GetInputStreamAt(0));
            await reader.LoadAsync((uint)stream.Size);
            reader.ReadBytes(buffer);
            return buffer;
        }
        finally
        {
            foreach (var bmp in snapshot) bmp.Dispose();
        }
    }

    /// <summary>
    /// Scales the longer edge down to max and derives the other from the aspect ratio; e.g.
    /// 2560x1440 with max 1280 gives ratio 1.78 and 1280x720. Sizes already within max are
    /// unchanged.
    /// </summary>
    static (int w, int h) FitWithin(int w, int h, int max)
    {
        if (w <= max && h <= max) return (w, h);
        var scale = (double)w / h;
        return w >= h ? (max, (int)(max / scale)) : ((int)(max * scale), max);
    }

    public void Dispose()
    {
        // Unlike StopAndEncodeAsync, this also disposes the device; each call is guarded so one
        // failing dispose doesn't skip the rest.
        _stopped = true;
        try { _session?.Dispose(); } catch { }
        try { _framePool?.Dispose(); } catch { }
        try { _device?.Dispose(); } catch { }
        lock (_framesLock)
        {
            foreach (var bmp in _frames) bmp.Dispose();
            _frames.Clear();
        }
    }
}

/// <summary>
/// Resolves the WinRT <c>IDirect3DDevice</c> needed by <c>Direct3D11CaptureFramePool.Create</c>
/// by creating a hardware D3D11 device and wrapping its DXGI device.
/// </summary>
internal static class Direct3DDeviceFactory
{
    // IID of IDXGIDevice.
    static readonly Guid _iidFromDevice = new("54ec77fa-1377-44e6-8c32-88fd5f44c84c");

    [DllImport("d3d11.dll", EntryPoint = "CreateDirect3D11DeviceFromDXGIDevice", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, PreserveSig = false)]
    static extern IDirect3DDevice CreateDirect3D11DeviceFromDXGIDevice(IntPtr dxgiDevice);

    [DllImport("d3d11.dll", EntryPoint = "D3D11CreateDevice", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
    static extern int D3D11CreateDevice(
        IntPtr pAdapter, int driverType, IntPtr software, uint flags,
        IntPtr pFeatureLevels, uint featureLevels, uint sdkVersion,
        out IntPtr ppDevice, out int featureLevel, out IntPtr ppImmediateContext);

    public static IDirect3DDevice? CreateDevice()
    {
        const int D3D11_CREATE_DEVICE_BGRA_SUPPORT = 0x20;
        const int D3D_DRIVER_TYPE_HARDWARE = 1;
        const uint D3D11_SDK_VERSION = 7;

        int hr = D3D11CreateDevice(
            IntPtr.Zero,
            D3D_DRIVER_TYPE_HARDWARE,
            IntPtr.Zero,
            D3D11_CREATE_DEVICE_BGRA_SUPPORT,
            IntPtr.Zero, 0,
            D3D11_SDK_VERSION,
            out IntPtr pDevice,
            out _,
            out IntPtr pImmediateContext);
        // A negative HRESULT means no device was created, so there is nothing to release.
        if (hr < 0) return null;
        try
        {
            var iidFromDevice = _iidFromDevice;
            // The WinRT wrapper is built from the DXGI view of the device, not the D3D11 device
            // pointer itself.
            Marshal.QueryInterface(pDevice, in iidFromDevice, out IntPtr pDxgiDevice);
            if (pDxgiDevice == IntPtr.Zero) return null;
            try
            {
                return CreateDirect3D11DeviceFromDXGIDevice(pDxgiDevice);
            }
            finally
            {
                // The wrapper holds its own reference, so the local references to the DXGI device,
                // context and device can all be released.
                Marshal.Release(pDxgiDevice);
            }
        }
        finally
        {
            if (pImmediateContext != IntPtr.Zero) Marshal.Release(pImmediateContext);
            if (pDevice != IntPtr.Zero) Marshal.Release(pDevice);
        }
    }
}
