namespace Galtaro.Shell.Services.Hub;

/// <summary>What kind of hub message a toast reports.</summary>
public enum HubToastCategory
{
    Message,
    Support,
    Job,
    Cache,
    Location,
    Document,
    Signature,
    Event,
    Search,
}
