/*
 * Shows desktop notifications as balloon tips on a tray icon owned by a hidden message-only
 * window. The first Show starts a background STA thread that creates the window and pumps its
 * messages, and the caller waits up to two seconds for that setup. Show adds the tray icon once,
 * then changes it with balloon fields to pop each notification and stores that notification's
 * click callback. The shell reports clicks back through WindowProc, which brings the host window
 * forward, removes the icon through Clear and then runs the stored callback. _gate guards the icon
 * state and pending callback, which both caller threads and the message thread touch.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Services.Notifications;

namespace Galtaro.App.Services.Notifications;

/// <summary>
/// Win32 desktop notification service.
///
/// Posts through a plain win32 system-tray icon (Shell_NotifyIcon with the info-balloon
/// flags) via a hidden message window on an STA thread. A balloon tip is the classic
/// desktop notification and needs no packaged identity. Clicking it brings the host
/// window to the front.
/// </summary>
internal sealed class Win32DesktopNotificationService : IDesktopNotificationService
{
    /// <summary>
    /// RegisterClassEx and CreateWindowEx both use this name, so the window is created from the
    /// class registered just before it.
    /// </summary>
    private const string WindowClassName = "GaltaroDesktopNotificationWindow";
    /// <summary>
    /// Every NOTIFYICONDATA built by NewData pairs this id with the message window, so add, modify
    /// and delete all address the same single icon.
    /// </summary>
    private const uint IconId = 1;

    /// <summary>
    /// Private message the shell sends to the message window for icon and balloon events; it is
    /// 0x8000 (WM_APP) + 1, and WindowProc matches on it.
    /// </summary>
    private const uint WM_NOTIFYICON_CALLBACK = 0x8001;

    // Shell_NotifyIcon message selectors
    private const uint NIM_ADD = 0x00000000;
    private const uint NIM_MODIFY = 0x00000001;
    private const uint NIM_DELETE = 0x00000002;
    /// <summary>
    /// Sent once after NIM_ADD to select version 4, under which the low word of lParam in the
    /// callback carries the NIN_* event.
    /// </summary>
    private const uint NIM_SETVERSION = 0x00000004;

    // NOTIFYICONDATA flags
    private const uint NIF_MESSAGE = 0x00000001;
    private const uint NIF_ICON = 0x00000002;
    private const uint NIF_TIP = 0x00000004;
    /// <summary>
    /// Used alone on NIM_MODIFY, so only the balloon fields change and the icon and tip stay as
    /// added.
    /// </summary>
    private const uint NIF_INFO = 0x00000010;

    // Balloon flags
    private const uint NIIF_USER = 0x00000004;
    private const uint NIIF_NOSOUND = 0x00000010;
    private const uint NIIF_LARGE_ICON = 0x00000020;
    private const uint NIIF_RESPECT_QUIET_TIME = 0x00000080;

    private const uint NOTIFYICON_VERSION_4 = 4;

    // Client-window notifications delivered when the user clicks the balloon.
    private const uint NIN_SELECT = 0x0400 + 0;
    private const uint NIN_KEYSELECT = 0x0400 + 1;
    /// <summary>
    /// Selecting the icon with the mouse or keyboard, and clicking the balloon, are all treated as
    /// a click on the notification.
    /// </summary>
    private const uint NIN_BALLOONUSERCLICK = 0x0400 + 5;

    private const int SW_RESTORE = 9;

    private readonly ILogger<Win32DesktopNotificationService> _logger;
    /// <summary>
    /// Guards _thread, _iconAdded and _pendingActivation across caller threads and the message
    /// thread.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Set by the message thread once window creation has succeeded or failed, which releases
    /// EnsureStarted.
    /// </summary>
    private readonly ManualResetEventSlim _ready = new();

    private Thread? _thread;
    /// <summary>
    /// Written on the message thread before _ready is set; zero means setup failed and Show does
    /// nothing.
    /// </summary>
    private nint _messageWindow;
    private nint _smallIcon;
    private nint _largeIcon;
    private bool _iconAdded;
    /// <summary>
    /// Only the latest notification's callback is kept, so a second Show replaces the first one's
    /// handler.
    /// </summary>
    private Action? _pendingActivation;
    private WndProcDelegate? _wndProc;

    private Window? _hostWindow;
    /// <summary>
    /// Last foreground window of this process seen on activation; zero until the host window is
    /// first activated.
    /// </summary>
    private nint _hostHwnd;

    public Win32DesktopNotificationService(ILogger<Win32DesktopNotificationService> logger)
    {
        _logger = logger;

        // Remove the tray icon on process exit so no orphaned icon stays in the notification area.
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Clear();
    }

    /// <summary>
    /// Moving the Activated handler from the old window to the new one keeps only one window
    /// feeding _hostHwnd.
    /// </summary>
    public Microsoft.UI.Xaml.Window? HostWindow
    {
        get => _hostWindow;
        set
        {
            if (_hostWindow is not null)
            {
                _hostWindow.Activated -= OnHostWindowActivated;
            }

            _hostWindow = value;

            if (_hostWindow is not null)
            {
                _hostWindow.Activated += OnHostWindowActivated;
            }
        }
    }

    /// <summary>
    /// True from the first successful NIM_ADD until Clear deletes the icon, on a click or at
    /// process exit.
    /// </summary>
    public bool HasPending
    {
        get
        {
            lock (_gate)
            {
                return _iconAdded;
            }
        }
    }

    public void Show(DesktopNotification notification)
    {
        if (!EnsureStarted())
        {
            return;
        }

        lock (_gate)
        {
            _pendingActivation = notification.OnActivated;

            if (!_iconAdded)
            {
                // A failed add returns before any balloon and leaves _iconAdded false, so the next
                // Show tries the add again.
                var data = NewData(NIF_MESSAGE | NIF_ICON | NIF_TIP);
                if (!Shell_NotifyIcon(NIM_ADD, ref data))
                {
                    _logger.LogWarning("Desktop notification: Shell_NotifyIcon(NIM_ADD) failed ({Error}).", Marshal.GetLastWin32Error());
                    return;
                }

                data.uTimeoutOrVersion = NOTIFYICON_VERSION_4;
                Shell_NotifyIcon(NIM_SETVERSION, ref data);
                _iconAdded = true;
            }

            // The limits 63 and 255 leave one slot for the terminating null in the 64- and
            // 256-character buffers.
            var balloon = NewData(NIF_INFO);
            balloon.szInfoTitle = Truncate(notification.Title, 63);
            balloon.szInfo = Truncate(notification.Body, 255);
            // Silent adds NIIF_NOSOUND; otherwise the flag term is 0.
            balloon.dwInfoFlags = NIIF_USER | NIIF_LARGE_ICON | NIIF_RESPECT_QUIET_TIME
                | (notification.Silent ? NIIF_NOSOUND : 0);
            // With NIIF_USER and NIIF_LARGE_ICON the balloon draws this handle instead of a stock
            // icon.
            balloon.hBalloonIcon = _largeIcon;

            if (Shell_NotifyIcon(NIM_MODIFY, ref balloon))
            {
                _logger.LogInformation("Desktop notification shown: {Title}", notification.Title);
            }
            else
            {
                _logger.LogWarning("Desktop notification: Shell_NotifyIcon(NIM_MODIFY) failed ({Error}).", Marshal.GetLastWin32Error());
            }
        }
    }

    /// <summary>
    /// After the first call, repeat calls only reset the pending callback; the next Show adds the
    /// icon again.
    /// </summary>
    public void Clear()
    {
        lock (_gate)
        {
            _pendingActivation = null;

            if (!_iconAdded)
            {
                return;
            }

            var data = NewData(0);
            Shell_NotifyIcon(NIM_DELETE, ref data);
            _iconAdded = false;
        }
    }

    // When the host window is activated, remember the foreground window if it belongs to this
    // process, so a click on the balloon can bring it back to the front.
    private void OnHostWindowActivated(object sender, WindowActivatedEventArgs args)
    {
        // Deactivation is ignored, so _hostHwnd keeps the last window that was activated.
        if (args.WindowActivationState == WindowActivationState.Deactivated)
        {
            return;
        }

        var foreground = GetForegroundWindow();
        GetWindowThreadProcessId(foreground, out var processId);

        // The foreground window may belong to another process at this moment; only this process's
        // windows are recorded.
        if (processId == Environment.ProcessId)
        {
            _hostHwnd = foreground;
        }
    }

    /// <summary>
    /// The thread is created once under _gate, and icons load first so NewData has them. Every call
    /// waits on _ready, which returns at once after the first set; false means no window, either
    /// setup failed or it did not finish within two seconds.
    /// </summary>
    private bool EnsureStarted()
    {
        if (!OperatingSystem.IsWindows())
        {
            return false;
        }

        lock (_gate)
        {
            if (_thread is null)
            {
                LoadIcons();

                _thread = new Thread(RunMessageLoop)
                {
                    IsBackground = true,
                    Name = "Desktop notifications",
                };
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
            }
        }

        // The wait is outside the lock so the message thread and other callers are not held up
        // during startup.
        _ready.Wait(TimeSpan.FromSeconds(2));
        return _messageWindow != nint.Zero;
    }

    private void RunMessageLoop()
    {
        try
        {
            // Keep the delegate alive for the window's lifetime -
            // the marshalled native callback must not be collected.
            _wndProc = WindowProc;

            // A null name yields the handle of the process's executable, used as the class
            // instance.
            var module = GetModuleHandle(null);
            var windowClass = new WNDCLASSEX
            {
                cbSize = Marshal.SizeOf<WNDCLASSEX>(),
                lpfnWndProc = Marshal.GetFunctionPointerForDelegate(_wndProc),
                hInstance = module,
                lpszClassName = WindowClassName,
            };

            // The result is not checked; a failed registration shows up as CreateWindowEx
            // returning zero.
            RegisterClassEx(ref windowClass);

            // HWND_MESSAGE as parent makes a message-only window: never shown, yet able to receive
            // the shell's callback messages.
            _messageWindow = CreateWindowEx(0, WindowClassName, string.Empty, 0, 0, 0, 0, 0, HWND_MESSAGE, nint.Zero, module, nint.Zero);

            if (_messageWindow == nint.Zero)
            {
                _logger.LogWarning("Desktop notification: could not create the message window ({Error}).", Marshal.GetLastWin32Error());
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Desktop notification: message window setup failed.");
        }
        finally
        {
            // Setting in finally releases EnsureStarted even when setup throws, so it does not sit
            // out the full timeout.
            _ready.Set();
        }

        if (_messageWindow == nint.Zero)
        {
            return;
        }

        // GetMessage returns 0 on WM_QUIT and -1 on error, and both end the loop; the thread is
        // background, so process exit does not wait for it.
        while (GetMessage(out var message, nint.Zero, 0, 0) > 0)
        {
            TranslateMessage(ref message);
            DispatchMessage(ref message);
        }
    }

    private nint WindowProc(nint hwnd, uint msg, nint wParam, nint lParam)
    {
        if (msg == WM_NOTIFYICON_CALLBACK)
        {
            // Under version 4 the low 16 bits hold the event; a balloon click gives 0x0405, which
            // matches NIN_BALLOONUSERCLICK.
            var trayMessage = (uint)(lParam.ToInt64() & 0xFFFF);

            if (trayMessage is NIN_SELECT or NIN_KEYSELECT or NIN_BALLOONUSERCLICK)
            {
                OnNotificationClicked();
            }

            // The callback message is consumed here; events other than the three clicks are
            // dropped.
            return nint.Zero;
        }

        return DefWindowProc(hwnd, msg, wParam, lParam);
    }

    /// <summary>
    /// Runs on the message thread; the callback is read under the lock and invoked after it is
    /// released.
    /// </summary>
    private void OnNotificationClicked()
    {
        Action? activation;
        lock (_gate)
        {
            activation = _pendingActivation;
        }

        _logger.LogInformation("Desktop notification clicked (handler: {HasHandler}).", activation is not null);

        BringHostToFront();
        // Clear removes the icon and resets the stored callback, but the copy taken above still
        // runs.
        Clear();

        try
        {
            // Exceptions are logged so a failing handler does not escape into the message loop.
            activation?.Invoke();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Desktop notification: click handler failed.");
        }
    }

    /// <summary>
    /// Falls back to the process main window when no window was recorded or the recorded one has
    /// been destroyed.
    /// </summary>
    private void BringHostToFront()
    {
        var hwnd = _hostHwnd;

        if (hwnd == nint.Zero || !IsWindow(hwnd))
        {
            using var process = Process.GetCurrentProcess();
            hwnd = process.MainWindowHandle;
        }

        if (hwnd == nint.Zero)
        {
            return;
        }

        // A minimized window is restored first so bringing it forward actually shows it.
        if (IsIconic(hwnd))
        {
            ShowWindow(hwnd, SW_RESTORE);
        }

        if (!SetForegroundWindow(hwnd))
        {
            // Windows restricts focus stealing; attaching to the foreground thread input
            // state lets a background thread bring the window to the front.
            var foreground = GetForegroundWindow();
            var foregroundThread = GetWindowThreadProcessId(foreground, out _);
            var currentThread = GetCurrentThreadId();

            AttachThreadInput(currentThread, foregroundThread, true);
            BringWindowToTop(hwnd);
            SetForegroundWindow(hwnd);
            AttachThreadInput(currentThread, foregroundThread, false);
        }
    }

    /// <summary>
    /// Takes the first icon in the executable, falls back to the stock application icon, and lets
    /// the large icon fall back to the small one.
    /// </summary>
    private void LoadIcons()
    {
        try
        {
            var processPath = Environment.ProcessPath;
            if (processPath is not null)
            {
                ExtractIconEx(processPath, 0, out _largeIcon, out _smallIcon, 1);
            }
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Desktop notification: could not extract the app icon.");
        }

        if (_smallIcon == nint.Zero)
        {
            _smallIcon = LoadIcon(nint.Zero, IDI_APPLICATION);
        }

        if (_largeIcon == nint.Zero)
        {
            _largeIcon = _smallIcon;
        }
    }

    /// <summary>
    /// Each call fills the same hWnd and uID so the shell finds the same icon. The host title is
    /// read only on its UI thread; elsewhere, such as on the message thread, the tip is "Galtaro
    /// CRM".
    /// </summary>
    private NOTIFYICONDATA NewData(uint flags)
    {
        var data = new NOTIFYICONDATA
        {
            cbSize = Marshal.SizeOf<NOTIFYICONDATA>(),
            hWnd = _messageWindow,
            uID = IconId,
            uFlags = flags,
            uCallbackMessage = WM_NOTIFYICON_CALLBACK,
            hIcon = _smallIcon,
            szTip = Truncate(_hostWindow?.DispatcherQueue.HasThreadAccess == true ? _hostWindow.Title : null, 127) is { Length: > 0 } tip ? tip : "Galtaro CRM",
            szInfo = string.Empty,
            szInfoTitle = string.Empty,
        };

        return data;
    }

    /// <summary>
    /// Keeps at most max characters: a 70-character title with max 63 becomes its first 62
    /// characters plus the ellipsis.
    /// </summary>
    private static string Truncate(string? s, int max)
        => string.IsNullOrEmpty(s) ? string.Empty : (s.Length > max ? s[..(max - 1)] + "…" : s);

    /// <summary>
    /// -3 is the HWND_MESSAGE parent value; 32512 is IDI_APPLICATION, the stock application icon.
    /// </summary>
    private static readonly nint HWND_MESSAGE = new nint(-3);
    private static readonly nint IDI_APPLICATION = new nint(32512);

    private delegate nint WndProcDelegate(nint hwnd, uint msg, nint wParam, nint lParam);

    /// <summary>
    /// Field order and ByValTStr sizes follow the native Unicode NOTIFYICONDATA, so cbSize and
    /// offsets match; uTimeoutOrVersion is the native timeout/version union.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct NOTIFYICONDATA
    {
        public int cbSize;
        public nint hWnd;
        public uint uID;
        public uint uFlags;
        public uint uCallbackMessage;
        public nint hIcon;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szTip;

        public uint dwState;
        public uint dwStateMask;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szInfo;

        public uint uTimeoutOrVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szInfoTitle;

        public uint dwInfoFlags;
        public Guid guidItem;
        public nint hBalloonIcon;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WNDCLASSEX
    {
        public int cbSize;
        public uint style;
        public nint lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public nint hInstance;
        public nint hIcon;
        public nint hCursor;
        public nint hbrBackground;
        public string? lpszMenuName;
        public string lpszClassName;
        public nint hIconSm;
    }

    private struct MSG
    {
        public nint hwnd;
        public uint message;
        public nint wParam;
        public nint lParam;
        public uint time;
        public int ptX;
        public int ptY;
    }

    /// <summary>
    /// SetLastError lets the warnings above report Marshal.GetLastWin32Error after a failed call.
    /// </summary>
    [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern bool Shell_NotifyIcon(uint dwMessage, ref NOTIFYICONDATA lpData);

    [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
    private static extern uint ExtractIconEx(string lpszFile, int nIconIndex, out nint phiconLarge, out nint phiconSmall, uint nIcons);

    [DllImport("user32.dll", EntryPoint = "LoadIconW")]
    private static extern nint LoadIcon(nint hInstance, nint lpIconName);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern ushort RegisterClassEx(ref WNDCLASSEX lpwcx);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern nint CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle, int x, int y, int nWidth, int nHeight, nint hWndParent, nint hMenu, nint hInstance, nint lpParam);

    [DllImport("user32.dll", EntryPoint = "DefWindowProcW")]
    private static extern nint DefWindowProc(nint hWnd, uint msg, nint wParam, nint lParam);

    [DllImport("user32.dll", EntryPoint = "GetMessageW")]
    private static extern int GetMessage(out MSG lpMsg, nint hWnd, uint wMsgFilterMin, uint wMsgFilterMax);

    [DllImport("user32.dll")]
    private static extern bool TranslateMessage(ref MSG lpMsg);

    [DllImport("user32.dll", EntryPoint = "DispatchMessageW")]
    private static extern nint DispatchMessage(ref MSG lpMsg);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern nint GetModuleHandle(string? lpModuleName);

    [DllImport("user32.dll")]
    private static extern nint GetForegroundWindow();

    [DllImport("user32.dll")]
    private static extern uint GetWindowThreadProcessId(nint hWnd, out uint lpdwProcessId);

    [DllImport("kernel32.dll")]
    private static extern uint GetCurrentThreadId();

    [DllImport("user32.dll")]
    private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(nint hWnd);

    [DllImport("user32.dll")]
    private static extern bool BringWindowToTop(nint hWnd);

    [DllImport("user32.dll")]
    private static extern bool ShowWindow(nint hWnd, int nCmdShow);

    [DllImport("user32.dll")]
    private static extern bool IsIconic(nint hWnd);

    [DllImport("user32.dll")]
    private static extern bool IsWindow(nint hWnd);
}
