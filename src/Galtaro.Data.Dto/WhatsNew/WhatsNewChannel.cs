namespace Galtaro.Data.Dto.WhatsNew;

/// <summary>
/// Release channels.
/// </summary>
public enum WhatsNewChannelEnum : byte
{
    /// <summary>
    /// Starts at 1 on a byte backing, so zero is not a valid channel.
    /// </summary>
    Server = 1,

    Windows = 2,

    Linux = 3,

    Wasm = 4,

    MacOS = 5,

    Android = 6,

    iOS = 7,

    /// <summary>The desktop build on an operating system with no channel of its own.</summary>
    Desktop = 8,

    /// <summary>The macOS build from the app store.</summary>
    OsxAppStore = 9,

    /// <summary>A server (API) release.</summary>
    Api = 10,
}

/// <summary>
/// Which surface a release covers.
/// </summary>
public enum WhatsNewComponentEnum : byte
{
    App = 1,

    Server = 2,

    /// <summary>
    /// Both is 3, which equals App | Server numerically, though the enum is not marked Flags.
    /// </summary>
    Both = 3,
}

/// <summary>
/// Author-set severity for a release as a whole.
/// </summary>
public enum WhatsNewImpactEnum : byte
{
    /// <summary>
    /// Ordered by rising severity, so a numeric comparison ranks impact.
    /// </summary>
    Minor = 1,

    Recommended = 2,

    Critical = 3,

    /// <summary>The rating of an update that has none of its own.</summary>
    Standard = 4,

    /// <summary>The banner cannot be closed.</summary>
    Important = 5,

    /// <summary>The banner cannot be dismissed.</summary>
    Major = 6,
}
