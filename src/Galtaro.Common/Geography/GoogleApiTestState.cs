namespace Galtaro.Common.Geography;

/// <summary>The outcome of probing one Google API with a key.</summary>
public enum GoogleApiTestState
{
    /// <summary>The API answered normally.</summary>
    Ok = 1,

    /// <summary>The API is not used, so it was not probed.</summary>
    NotNeeded = 2,

    /// <summary>The API is not enabled for the key's project.</summary>
    NotEnabled = 3,

    /// <summary>Billing is disabled for the key's project.</summary>
    BillingOff = 4,

    /// <summary>The key is invalid.</summary>
    KeyInvalid = 5,

    /// <summary>The key is restricted and cannot be probed.</summary>
    Restricted = 6,

    /// <summary>The key is over its quota.</summary>
    OverQuota = 7,

    /// <summary>The API rejected the request for another reason.</summary>
    Rejected = 8,

    /// <summary>The API could not be reached.</summary>
    Unreachable = 9,

    // Names the Google key tester classifies by; each is the same value as the state above it in meaning.
    ApiDisabled = NotEnabled,
    BillingDisabled = BillingOff,
    ApiKeyInvalid = KeyInvalid,
    ApiKeyRestricted = Restricted,
    QuotaExceeded = OverQuota,
    Unavailable = Unreachable,
    Unknown = Rejected,
}
