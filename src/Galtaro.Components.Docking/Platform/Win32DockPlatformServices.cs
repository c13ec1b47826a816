using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Windows.Foundation;
using Windows.Graphics;
using Galtaro.Components.Docking.Controls;

namespace Galtaro.Components.Docking.Platform;

/// <summary>
/// <see cref="IDockPlatformServices"/> for Windows. <c>Microsoft.UI.Windowing</c>
/// has no "is this mouse button still down" query, so this layer fills those
/// gaps with Win32 (P/Invoke), keeping the drag code identical across heads:
/// <c>GetAsyncKeyState</c> reads the live button state for the drag tracker
/// and the carried-window poll (<see cref="BeginWindowDrag"/>),
/// <c>GetSystemMetrics</c>/<c>GetLastInputInfo</c> feed the quiet-period
/// detector, and <c>EnumDisplayMonitors</c>/<c>GetMonitorInfo</c>
/// enumerate the physical monitors' usable areas.
/// </summary>
public sealed class Win32DockPlatformServices : IDockPlatformServices
{
    private static class NativeMethods
    {
        // Virtual-key codes as Win32 names them.
        private const int VK_LBUTTON = 0x01; // left mouse button
        private const int VK_RBUTTON = 0x02; // right mouse button
        private const int SM_SWAPBUTTON = 23; // 0 = left is primary, 1 = swapped
        private const int GWL_EXSTYLE = -20; // GetWindowLongPtr: extended style
        private const int GWLP_HWNDPARENT = -8; // SetWindowLongPtr: the owner/parent window

        /// <summary>
        /// The Win32 owner maps to Windows' task-switcher/taskbar relationship:
        /// an owned window belongs to its owner's grouping — minimized together,
        /// restored in front of the owner, hidden when the owner hides — and an
        /// OWNED window does not take its own taskbar entry.
        /// </summary>
        private const uint GW_OWNER = 4; // GetWindow: the window's owner (0 if none)
        private const string UnoWindowClass = "UnoPlatformRegularWindow"; // Uno's desktop window class
        private const long WS_EX_LAYERED = 0x00080000L; // per-window opacity / color-key support
        private const uint LWA_ALPHA = 0x00000002;      // use the alpha byte of SetLayeredWindowAttributes

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT point);

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int index);

        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO info);

        // Monitor topology: each callback invocation is one physical monitor,
        // its work area its usable (minus taskbar) rectangle.
        [DllImport("user32.dll")]
        private static extern bool EnumDisplayMonitors(
            IntPtr hdc, IntPtr clip, MonitorEnumProc callback, IntPtr param);

        [DllImport("user32.dll", EntryPoint = "GetMonitorInfoW")]
        private static extern bool GetMonitorInfo(IntPtr monitor, ref MONITORINFO info);

        // Client rectangle + its screen origin.
        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hwnd, out RECT rect);

        [DllImport("user32.dll")]
        private static extern bool ClientToScreen(IntPtr hwnd, ref POINT point);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr param);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hwnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hwnd, uint cmd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetWindowTextW(IntPtr hwnd, char[] text, int count);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassNameW(IntPtr hwnd, char[] text, int count);

        [DllImport("user32.dll")]
        private static extern bool IsWindow(IntPtr hwnd);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
        private static extern IntPtr GetWindowLongPtr(IntPtr hwnd, int index);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
        private static extern IntPtr SetWindowLongPtr(IntPtr hwnd, int index, IntPtr value);

        [DllImport("user32.dll")]
        private static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint colorKey, byte alpha, uint flags);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hwnd, out uint processId);

        public static bool IsPrimaryButtonDown()
        {
            // With swapped buttons the primary button is the physical right one.
            var key = GetSystemMetrics(SM_SWAPBUTTON) != 0 ? VK_RBUTTON : VK_LBUTTON;
            // Only the high bit matters, meaning "down now". The low bit means "pressed since the
            // last call" and would report stale clicks.
            return (GetAsyncKeyState(key) & 0x8000) != 0;
        }

        public static uint MillisecondsSinceLastInput()
        {
            var info = new LASTINPUTINFO { cbSize = (uint)Marshal.SizeOf<LASTINPUTINFO>() };
            if (!GetLastInputInfo(ref info))
            {
                // Unknown idle time counts as "long idle", so UserIsQuiet does not hold seeding
                // back forever when the query fails.
                return uint.MaxValue;
            }

            // Unsigned subtraction wraps, so the elapsed time stays right across the 49.7-day tick
            // rollover. Example: tick 0x00000010 minus input time 0xFFFFFFF0 gives 0x20, which is
            // 32 ms.
            return (uint)Environment.TickCount - info.dwTime;
        }

        public static IReadOnlyList<DockWindowBounds> MonitorWorkAreas()
        {
            var areas = new List<DockWindowBounds>();
            try
            {
                EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, (monitor, _, _, _) =>
                {
                    var info = new MONITORINFO { cbSize = (uint)Marshal.SizeOf<MONITORINFO>() };
                    if (GetMonitorInfo(monitor, ref info))
                    {
                        var work = info.rcWork;
                        // Empty or inverted work areas are dropped, so callers never get a zero or
                        // negative size.
                        if (work.Right > work.Left && work.Bottom > work.Top)
                        {
                            areas.Add(new DockWindowBounds(
                                work.Left, work.Top, work.Right - work.Left, work.Bottom - work.Top));
                        }
                    }

                    // Returning true keeps the enumeration going to the next monitor.
                    return true;
                }, IntPtr.Zero);
            }
            catch
            {
                // Any failure mid-enumeration gives an empty list rather than a partial set of
                // monitors.
                areas.Clear();
            }

            return areas;
        }

        public static bool TryGetClientRect(IntPtr hwnd, out PointInt32 origin, out int width, out int height)
        {
            origin = default;
            width = height = 0;
            try
            {
                if (!GetClientRect(hwnd, out var rect))
                {
                    return false;
                }

                // A zero point mapped through ClientToScreen gives the client area's top-left
                // corner in screen coordinates.
                var topLeft = default(POINT);
                if (!ClientToScreen(hwnd, ref topLeft))
                {
                    return false;
                }

                origin = new PointInt32(topLeft.X, topLeft.Y);
                width = rect.Right - rect.Left;
                height = rect.Bottom - rect.Top;
                // A minimized or zero-sized client area reports false even though origin, width
                // and height were filled in.
                return width > 0 && height > 0;
            }
            catch
            {
                return false;
            }
        }

        public static bool TryGetCursorPos(out PointInt32 point)
        {
            if (GetCursorPos(out var cursor))
            {
                point = new PointInt32(cursor.X, cursor.Y);
                return true;
            }

            point = default;
            return false;
        }

        public static IntPtr TryGetHwnd(Window window)
        {
            try
            {
                // This is a reflective lookup, so if the type or method is absent the result is
                // Zero and nothing throws.
                var method = Type.GetType("Uno.UI.Xaml.WindowHelper, Uno.UI", false)
                    ?.GetMethod("GetNativeWindow", new[] { typeof(Window) });
                var native = method?.Invoke(null, new object[] { window });
                var value = native?.GetType().GetProperty("Hwnd")?.GetValue(native);
                // The Hwnd property may come back as nint or as long, depending on the runtime
                // type. Anything else counts as unresolved.
                return value switch
                {
                    nint handle => handle,
                    long raw => (nint)raw,
                    _ => IntPtr.Zero,
                };
            }
            catch
            {
                return IntPtr.Zero;
            }
        }

        public static IntPtr TryGetForegroundWindowOfThisProcess()
        {
            try
            {
                var hwnd = GetForegroundWindow();
                if (hwnd == IntPtr.Zero)
                {
                    return IntPtr.Zero;
                }

                GetWindowThreadProcessId(hwnd, out var processId);
                // Only a foreground window of this process is returned. Another app's window must
                // never be faded.
                return processId == (uint)Environment.ProcessId ? hwnd : IntPtr.Zero;
            }
            catch
            {
                return IntPtr.Zero;
            }
        }

        public static bool IsWindowAlive(IntPtr hwnd)
        {
            try
            {
                return hwnd != IntPtr.Zero && IsWindow(hwnd);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The visible top-level Uno windows of this process.
        /// </summary>
        public static List<IntPtr> EnumerateAppWindows()
        {
            var found = new List<IntPtr>();
            var me = (uint)Environment.ProcessId;
            try
            {
                EnumWindows((hwnd, _) =>
                {
                    try
                    {
                        GetWindowThreadProcessId(hwnd, out var processId);
                        // Returning true skips this window but keeps enumerating. Windows from
                        // other processes and hidden windows, including hidden pooled spares, are
                        // never collected.
                        if (processId != me || !IsWindowVisible(hwnd))
                        {
                            return true;
                        }

                        // 64 characters is enough for the Uno class name. A longer class name
                        // comes back truncated, so it simply fails to match.
                        var buffer = new char[64];
                        var length = GetClassNameW(hwnd, buffer, buffer.Length);
                        // The exact class-name match limits results to Uno's own windows and
                        // leaves out tool or system windows of this process.
                        if (length > 0 && new string(buffer, 0, length) == UnoWindowClass)
                        {
                            found.Add(hwnd);
                        }
                    }
                    catch
                    {
                        // Skip a window that vanished mid-enumeration.
                    }

                    return true;
                }, IntPtr.Zero);
            }
            catch
            {
                // An enumeration failure yields whatever was found so far.
            }

            return found;
        }

        public static string WindowTitle(IntPtr hwnd)
        {
            try
            {
                var buffer = new char[256];
                var length = GetWindowTextW(hwnd, buffer, buffer.Length);
                return length > 0 ? new string(buffer, 0, length) : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        public static IntPtr OwnerOf(IntPtr hwnd)
        {
            try
            {
                return GetWindow(hwnd, GW_OWNER);
            }
            catch
            {
                return IntPtr.Zero;
            }
        }

        public static bool TrySetOwner(IntPtr owned, IntPtr owner)
        {
            try
            {
                // A window cannot own itself, and a zero handle on either side means there is
                // nothing to link.
                if (owned == IntPtr.Zero || owner == IntPtr.Zero || owned == owner)
                {
                    return false;
                }

                if (!IsWindowAlive(owned) || !IsWindowAlive(owner))
                {
                    return false;
                }

                // If the window already has this owner, this returns early and skips a redundant
                // SetWindowLongPtr.
                if (GetWindowLongPtr(owned, GWLP_HWNDPARENT) == owner)
                {
                    return true;
                }

                // Setting GWLP_HWNDPARENT on a top-level window changes its owner, not its parent.
                SetWindowLongPtr(owned, GWLP_HWNDPARENT, owner);
                // Success is judged by reading the owner back, not by the setter's return value. A
                // previous owner of zero would look like failure from that return value.
                return GetWindowLongPtr(owned, GWLP_HWNDPARENT) == owner;
            }
            catch
            {
                return false;
            }
        }

        public static void TrySetWindowOpacity(IntPtr hwnd, double opacity)
        {
            try
            {
                if (hwnd == IntPtr.Zero || !IsWindow(hwnd))
                {
                    return;
                }

                // The layered style must be set before SetLayeredWindowAttributes, or that call
                // has no effect. The style is only ORed in when it is missing, so other extended
                // bits are kept.
                var style = GetWindowLongPtr(hwnd, GWL_EXSTYLE).ToInt64();
                if ((style & WS_EX_LAYERED) == 0)
                {
                    SetWindowLongPtr(hwnd, GWL_EXSTYLE, new IntPtr(style | WS_EX_LAYERED));
                }

                // The floor of 1 keeps a layered window at alpha 0 from turning fully invisible.
                // Example: an opacity of 0.3 gives 76.5, which the byte cast truncates to 76.
                SetLayeredWindowAttributes(hwnd, 0, (byte)Math.Clamp(opacity * 255d, 1d, 255d), LWA_ALPHA);
            }
            catch
            {
                // Opacity is cosmetic; a failure leaves the window as it was.
            }
        }

        private delegate bool EnumWindowsProc(IntPtr hwnd, IntPtr param);

        private delegate bool MonitorEnumProc(IntPtr monitor, IntPtr hdc, IntPtr rect, IntPtr param);

        private struct LASTINPUTINFO
        {
            public uint cbSize;
            public uint dwTime;
        }

        private struct MONITORINFO
        {
            public uint cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            public uint dwFlags;
        }

        private struct POINT
        {
            public int X;
            public int Y;
        }

        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
    }

    /// <summary>
    /// Stops a drag tracker's timer and runs its clean-up when disposed.
    /// </summary>
    private sealed class TimerHandle : IDisposable
    {
        private readonly DispatcherQueueTimer _timer;
        private readonly Action _onDispose;

        public TimerHandle(DispatcherQueueTimer timer, Action onDispose)
        {
            _timer = timer;
            _onDispose = onDispose;
        }

        public void Dispose()
        {
            _timer.Stop();
            try
            {
                _onDispose();
            }
            catch
            {
                // Clean-up is best effort.
            }
        }
    }

    public Action<string>? Log { get; set; }

    public Func<Window>? WindowFactory { get; set; }

    public Window? HostWindow { get; set; }

    public Window CreateFloatWindow() => WindowFactory?.Invoke() ?? new Window();

    /// <inheritdoc />
    public bool SupportsFloatingWindows { get; } = OperatingSystem.IsWindows();

    /// <summary>
    /// The standing-spare pool target.
    /// </summary>
    private const int PoolTarget = 3;
    private readonly List<Window> _pool = [];
    private DispatcherQueueTimer? _seedTimer;

    /// <summary>
    /// Seeding waits for a quiet moment: the tick re-schedules while the user
    /// showed activity within QuietPeriodMs or holds the primary button down.
    /// </summary>
    private const int LandingDelayMs = 2500;
    private const int QuietPeriodMs = 1200;
    private const int QuietRetryMs = 750;

    /// <inheritdoc />
    public void WarmFloatSupport(DispatcherQueue dispatcher)
    {
        SeedPoolAtIdle(dispatcher, 600);
    }

    public void PrimePoolWhenIdle(DispatcherQueue dispatcher)
    {
        SeedPoolAtIdle(dispatcher, LandingDelayMs);
    }

    private void SeedPoolAtIdle(DispatcherQueue queue, int delayMs = 600)
    {
        // This guard means at most one seed timer exists at a time. A full pool or an unsupported
        // platform schedules nothing.
        if (_pool.Count >= PoolTarget || _seedTimer is not null || !SupportsFloatingWindows)
        {
            return;
        }

        _seedTimer = queue.CreateTimer();
        _seedTimer.Interval = TimeSpan.FromMilliseconds(delayMs);
        // The timer does not repeat. A retry is a manual restart with a shorter interval, so each
        // tick decides again.
        _seedTimer.IsRepeating = false;
        _seedTimer.Tick += (timer, _) =>
        {
            if (_pool.Count >= PoolTarget)
            {
                // Clearing the field lets a later release or prime call schedule a new seed.
                _seedTimer = null;
                return; // already full
            }

            if (!UserIsQuiet())
            {
                // The user is active: back off and try again later.
                timer.Interval = TimeSpan.FromMilliseconds(QuietRetryMs);
                timer.Start();
                return;
            }

            // The field is cleared before FillPool runs, so a reentrant seed request during
            // creation can schedule again.
            _seedTimer = null; // handled: the pool may be seeded again later

            // Batch-fill: one timer serves every empty slot.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            var seeded = FillPool();
            Log?.Invoke($"[DockPerf] pool: filled {seeded} window(s) in a quiet moment = {sw.ElapsedMilliseconds}ms");
            return;
        };
        _seedTimer.Start();
    }

    /// <summary>
    /// True when the primary button is up and no input arrived within
    /// QuietPeriodMs.
    /// </summary>
    private static bool UserIsQuiet()
    {
        if (!OperatingSystem.IsWindows())
        {
            return true;
        }

        if (NativeMethods.IsPrimaryButtonDown())
        {
            return false;
        }

        return NativeMethods.MillisecondsSinceLastInput() >= QuietPeriodMs;
    }

    private int FillPool()
    {
        var created = 0;
        while (_pool.Count < PoolTarget)
        {
            var window = CreateFloatWindow();
            // Pooled windows are watched for Closed so that an external close evicts them.
            window.Closed += OnPooledWindowClosed;
            _pool.Add(window);
            created++;
        }

        return created;
    }

    /// <inheritdoc />
    public Window? TryAcquireFloatWindow()
    {
        if (_pool.Count == 0)
        {
            return null; // the caller's CreateFloatWindow() cold path, unchanged
        }

        // LIFO: the most recently pooled window is handed out first.
        var last = _pool[^1];
        _pool.RemoveAt(_pool.Count - 1);
        // The handler is detached on hand-out, so the caller's own close of the window no longer
        // touches the pool.
        last.Closed -= OnPooledWindowClosed;
        Log?.Invoke($"[DockPerf] pool: acquired ({_pool.Count} left)");
        return last;
    }

    /// <inheritdoc />
    /// <remarks>
    /// The hide is verified against AppWindow.IsVisible: a Hide() that
    /// no-ops must never get pooled, or a visible window would sit in the
    /// pool.
    /// </remarks>
    public bool TryReleaseFloatWindow(Window window)
    {
        try
        {
            window.AppWindow.Hide();
            // Only a window confirmed hidden goes into the pool. Otherwise the caller keeps
            // ownership and closes it.
            if (!window.AppWindow.IsVisible)
            {
                AddToPool(window);
                Log?.Invoke($"[DockPerf] pool: released, verified hidden ({_pool.Count} pooled)");
                return true;
            }

            Log?.Invoke("[DockPerf] pool: Hide() no-oped — declining close; re-seeding at idle");
            // Declining leaves the pool one short, so a refill is scheduled for the next quiet
            // moment.
            SeedPoolAtIdle(window.DispatcherQueue, LandingDelayMs);
            return false;
        }
        catch
        {
            // The window failed the hide; declining lets the manager close it.
            return false;
        }
    }

    private void AddToPool(Window window)
    {
        window.Closed += OnPooledWindowClosed;
        _pool.Add(window);
    }

    /// <summary>
    /// If a pooled window is closed externally, it must never linger in the
    /// pool holding a dead handle.
    /// </summary>
    private void OnPooledWindowClosed(object sender, WindowEventArgs e)
    {
        if (sender is Window window)
        {
            window.Closed -= OnPooledWindowClosed;
            // Remove is a no-op if the window was already acquired.
            _pool.Remove(window);
            Log?.Invoke($"[DockPerf] pool: pooled window closed externally — evicted ({_pool.Count} left)");
        }
    }

    private IntPtr _shellWindowHandle;
    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _shellHandleTimer;
    private const int ShellHandlePollMs = 250;
    private const int ShellHandleMaxPolls = 40; // ~10s — ample for any startup window

    /// <inheritdoc />
    /// <remarks>
    /// Polling, not a one-shot: a startup-time capture can race window
    /// creation. The timer stops at the first success or after
    /// ShellHandleMaxPolls attempts; an unresolved shell leaves spawned
    /// windows unowned (the [DockWin] log line names the reason).
    /// </remarks>
    public void CaptureShellWindowHandle(Microsoft.UI.Dispatching.DispatcherQueue dispatcher)
    {
        // Once a handle is known, later calls do nothing.
        if (!OperatingSystem.IsWindows() || _shellWindowHandle != IntPtr.Zero)
        {
            return;
        }

        // The attempt counter is captured by the closure, so each capture call has its own limit.
        // Example: 40 polls at 250 ms is about 10 s.
        var attempts = 0;
        _shellHandleTimer = dispatcher.CreateTimer();
        var timer = _shellHandleTimer;
        timer.Interval = TimeSpan.FromMilliseconds(ShellHandlePollMs);
        timer.IsRepeating = true;
        timer.Tick += (t, _) =>
        {
            attempts++;

            // A single app window is definitive; among several, the one whose
            // title matches the host window's title exactly.
            var matches = NativeMethods.EnumerateAppWindows();
            if (matches.Count == 1)
            {
                _shellWindowHandle = matches[0];
            }
            else if (matches.Count > 1 && HostWindow?.Title is { Length: > 0 } shellTitle)
            {
                var titled = matches.Where(h =>
                    string.Equals(NativeMethods.WindowTitle(h), shellTitle, StringComparison.Ordinal)).ToList();
                // Two windows with the same title are ambiguous, so neither is adopted.
                if (titled.Count == 1)
                {
                    _shellWindowHandle = titled[0];
                }
            }

            if (_shellWindowHandle != IntPtr.Zero)
            {
                t.Stop();
                _shellHandleTimer = null;
                Log?.Invoke($"[DockWin] shell handle = 0x{_shellWindowHandle:X} " +
                    $"('{NativeMethods.WindowTitle(_shellWindowHandle)}', after {attempts} poll(s))");
            }
            else if (attempts >= ShellHandleMaxPolls)
            {
                t.Stop();
                _shellHandleTimer = null;
                Log?.Invoke(
                    $"[DockWin] shell handle unresolved after {attempts} polls — " +
                    "spawned windows will be left unowned");
            }
        };
        timer.Start();
    }

    /// <inheritdoc />
    public void OnWindowSpawned(Window window)
    {
        if (!OperatingSystem.IsWindows())
        {
            return;
        }

        try
        {
            // When the shell handle cannot be resolved (the polling capture
            // timed out) spawned windows stay unowned.
            var shell = _shellWindowHandle;
            // An owner that has since been destroyed is treated like an unknown one.
            if (shell == IntPtr.Zero || !NativeMethods.IsWindowAlive(shell))
            {
                Log?.Invoke("[DockWin] spawn: shell handle unknown — window left unowned");
                return;
            }

            var hwnd = NativeMethods.TryGetHwnd(window);

            if (hwnd == IntPtr.Zero)
            {
                // Fallback: find the freshly created window among this
                // process's unowned top-level windows, by title when several
                // candidates coexist.
                hwnd = FindSpawnedWindow(window.Title, shell);
            }

            // The shell must never be made its own owner.
            if (hwnd == IntPtr.Zero || hwnd == shell)
            {
                Log?.Invoke($"[DockWin] spawn: no match for '{window.Title}' — window left unowned");
                return;
            }

            // Fire-and-log, never fail: a refused SetWindowLongPtr leaves the
            // window unowned.
            Log?.Invoke(NativeMethods.TrySetOwner(hwnd, shell)
                ? $"[DockWin] spawn: '{window.Title}' 0x{hwnd:X} owned by shell 0x{shell:X}"
                : $"[DockWin] spawn: SetWindowLongPtr refused (owned=0x{hwnd:X})");
        }
        catch
        {
            // A failure here must never reach the drag code — unowned is the
            // documented degrade.
        }
    }

    /// <summary>
    /// Starts carrying <paramref name="window"/> with the cursor when the
    /// primary button is held, remembering the grab offset from the window's
    /// origin.
    /// </summary>
    public bool BeginWindowDrag(Window window)
    {
        if (!OperatingSystem.IsWindows())
        {
            return false;
        }

        try
        {
            if (!NativeMethods.IsPrimaryButtonDown())
            {
                return false; // nothing is held; the caller's default path
            }

            if (!NativeMethods.TryGetCursorPos(out var cursor))
            {
                return false;
            }

            // The grab offset is measured from the frame origin, so the window keeps the same
            // relation to the cursor while carried.
            var origin = window.AppWindow.Position;
            _carriedWindows[window] = new PointInt32(
                cursor.X - origin.X,
                cursor.Y - origin.Y);
            return true;
        }
        catch
        {
            // A failure clears any half-set carry, so the tracker does not move the window.
            _carriedWindows.Remove(window);
            return false;
        }
    }

    /// <summary>
    /// Self-discovery of a window whose Win32 handle the host does not
    /// expose: among visible top-level windows of THIS process excluding the
    /// shell, those that are unowned — a single candidate is definitive;
    /// several are disambiguated by exact title; ambiguity yields
    /// <see cref="IntPtr.Zero"/>.
    /// </summary>
    private static IntPtr FindSpawnedWindow(string? title, IntPtr shell)
    {
        var matches = NativeMethods.EnumerateAppWindows()
            .Where(h => h != shell && NativeMethods.OwnerOf(h) == IntPtr.Zero)
            .ToList();
        if (matches.Count == 0)
        {
            return IntPtr.Zero;
        }

        if (matches.Count == 1)
        {
            return matches[0];
        }

        // Several candidates: the title must resolve to exactly one
        // candidate, else the call leaves the window unowned.
        if (!string.IsNullOrEmpty(title))
        {
            // An ordinal compare means case and culture never merge two distinct titles.
            var titled = matches.Where(h =>
                string.Equals(NativeMethods.WindowTitle(h), title, StringComparison.Ordinal)).ToList();
            if (titled.Count == 1)
            {
                return titled[0];
            }
        }

        return IntPtr.Zero; // ambiguous or not found: never adopt
    }

    private readonly Dictionary<Window, PointInt32> _carriedWindows = [];

    /// <summary>
    /// Polls the window's position and the primary button every 33 ms:
    /// a carried window (see <see cref="BeginWindowDrag"/>) follows the
    /// cursor; otherwise a drag starts when the window moves with the button
    /// held, after the button was seen up once. The dragged window is shown
    /// translucent until the button is released.
    /// </summary>
    public IDisposable? TrackFloatingWindowDrag(
        Window window, Action<PointInt32> dragMoved, Action<PointInt32> dropped)
    {
        if (!OperatingSystem.IsWindows())
        {
            return null;
        }

        var timer = window.DispatcherQueue.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(33);
        timer.IsRepeating = true;
        // The baseline position is taken at setup, so the first tick only reports movement that
        // happened after tracking began.
        var last = window.AppWindow.Position;
        var sawIdle = false;
        var dragging = false;
        var draggedHwnd = IntPtr.Zero;

        void Raise(Action<PointInt32> callback, PointInt32 point, string name)
        {
            try
            {
                callback(point);
            }
            catch (Exception ex)
            {
                Log?.Invoke($"[DockWin] tracker: {name} callback threw — {ex.GetType().Name}: {ex.Message}");
            }
        }

        void StartDrag()
        {
            dragging = true;
            var hwnd = NativeMethods.TryGetHwnd(window);
            // If Uno exposes no handle, the foreground window of this process stands in. During a
            // user drag, that is normally the window being moved.
            draggedHwnd = hwnd != IntPtr.Zero ? hwnd : NativeMethods.TryGetForegroundWindowOfThisProcess();
            NativeMethods.TrySetWindowOpacity(draggedHwnd, 0.3);
        }

        void EndDrag()
        {
            dragging = false;
            NativeMethods.TrySetWindowOpacity(draggedHwnd, 1.0);
            draggedHwnd = IntPtr.Zero;
        }

        timer.Tick += (_, _) =>
        {
            try
            {
                var position = window.AppWindow.Position;
                var moved = position.X != last.X || position.Y != last.Y;
                last = position;
                var buttonDown = NativeMethods.IsPrimaryButtonDown();

                // The carried path runs before the sawIdle gate, because a carried drag starts
                // with the button already down.
                if (_carriedWindows.TryGetValue(window, out var grab))
                {
                    if (!NativeMethods.TryGetCursorPos(out var cursor))
                    {
                        return;
                    }

                    // Each tick the window is moved to cursor minus grab offset. Example: cursor
                    // (500,300) with grab (40,10) puts the origin at (460,290).
                    window.AppWindow.Move(new PointInt32(cursor.X - grab.X, cursor.Y - grab.Y));
                    if (!dragging)
                    {
                        StartDrag();
                    }

                    if (buttonDown)
                    {
                        Raise(dragMoved, cursor, "dragMoved");
                    }
                    else
                    {
                        _carriedWindows.Remove(window);
                        // Marking the button as seen up lets a later OS drag start without waiting
                        // for another release.
                        sawIdle = true;
                        EndDrag();
                        Raise(dropped, cursor, "dropped");
                    }

                    // The baseline is re-read after the programmatic move, so this tick's own Move
                    // does not count as movement next tick.
                    last = window.AppWindow.Position;
                    return;
                }

                if (!sawIdle)
                {
                    // Ticks are ignored until the button has been seen up once. A press already
                    // held when tracking starts, such as the one that tore the window out, must
                    // not count as a drag.
                    sawIdle = !buttonDown;
                    return;
                }

                if (!dragging)
                {
                    // A drag needs both a move and a held button. A move without a press, such as
                    // a snap or a resize, is ignored.
                    if (!(moved && buttonDown))
                    {
                        return;
                    }

                    StartDrag();
                }

                if (!NativeMethods.TryGetCursorPos(out var point))
                {
                    return;
                }

                if (buttonDown)
                {
                    Raise(dragMoved, point, "dragMoved");
                }
                else
                {
                    EndDrag();
                    Raise(dropped, point, "dropped");
                }
            }
            catch
            {
                // After a failure, tracking stops for good and the window is restored to full
                // opacity.
                timer.Stop();
                _carriedWindows.Remove(window);
                EndDrag();
            }
        };
        timer.Start();

        // Disposing the handle stops the timer and then clears the carry and fade. EndDrag is
        // harmless when no drag is active.
        return new TimerHandle(timer, () =>
        {
            _carriedWindows.Remove(window);
            EndDrag();
        });
    }

    /// <summary>
    /// The usable work area of every monitor, in physical pixels; empty
    /// off-Windows.
    /// </summary>
    internal IReadOnlyList<DockWindowBounds> GetWorkAreas()
        => OperatingSystem.IsWindows()
            ? NativeMethods.MonitorWorkAreas()
            : [];

    /// <summary>
    /// A window's client-area origin in physical-pixel SCREEN coordinates.
    /// Null means unmeasurable.
    /// </summary>
    internal PointInt32? TryGetClientOrigin(Window window)
    {
        if (!OperatingSystem.IsWindows())
        {
            return null;
        }

        var hwnd = ResolveHwnd(window);
        if (hwnd == IntPtr.Zero ||
            !NativeMethods.TryGetClientRect(hwnd, out var origin, out _, out _))
        {
            return null;
        }

        return origin;
    }

    /// <summary>
    /// A window's frame − client deltas in physical pixels. Null when no
    /// handle resolves or the insets are implausible.
    /// </summary>
    internal FrameInsets? TryGetFrameInsets(Window window)
    {
        if (!OperatingSystem.IsWindows())
        {
            return null;
        }

        try
        {
            var hwnd = ResolveHwnd(window);
            if (hwnd == IntPtr.Zero ||
                !NativeMethods.TryGetClientRect(hwnd, out var clientOrigin, out var clientWidth, out var clientHeight))
            {
                return null;
            }

            var framePosition = window.AppWindow.Position;
            var frameSize = window.AppWindow.Size;
            var insets = new FrameInsets(
                clientOrigin.X - framePosition.X,
                clientOrigin.Y - framePosition.Y,
                framePosition.X + frameSize.Width - (clientOrigin.X + clientWidth),
                framePosition.Y + frameSize.Height - (clientOrigin.Y + clientHeight));

            // Sanity gate: negative or very large insets are not trusted.
            if (insets.Left is < 0 or >= 200 || insets.Top is < 0 or >= 200
                || insets.Right is < 0 or >= 200 || insets.Bottom is < 0 or >= 200)
            {
                return null;
            }

            return insets;
        }
        catch
        {
            return null;
        }
    }

    // The shell window falls back to its captured handle when Uno does not
    // expose one.
    private IntPtr ResolveHwnd(Window window)
    {
        var hwnd = NativeMethods.TryGetHwnd(window);
        if (hwnd == IntPtr.Zero && window == HostWindow)
        {
            hwnd = _shellWindowHandle;
        }

        // A stale or zero handle becomes Zero, so callers test only one value.
        return NativeMethods.IsWindowAlive(hwnd) ? hwnd : IntPtr.Zero;
    }
}
