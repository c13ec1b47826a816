namespace Galtaro.Common.Geography;

/// <summary>The state of a geography key as seen by the key monitor.</summary>
public enum GeographyKeyState
{
    /// <summary>The key works.</summary>
    Ok = 1,

    /// <summary>No key is configured.</summary>
    Missing = 2,

    /// <summary>The upstream rejected the key.</summary>
    Rejected = 3,

    /// <summary>The key is over its quota.</summary>
    OverQuota = 4,

    // Names the Google geography provider reports by; the same values as Missing and OverQuota.
    KeyRequired = Missing,
    QuotaExceeded = OverQuota,
}
