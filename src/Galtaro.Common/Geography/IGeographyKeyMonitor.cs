namespace Galtaro.Common.Geography;

/// <summary>Receives API key quota observations from geography lookups without taking a data dependency.</summary>
public interface IGeographyKeyMonitor
{
    void Report(GeographyApi api, GeographyKeyState state, string? detail = null);

    /// <summary>
    /// Empty default body, so implementers may omit it and calls then do nothing.
    /// </summary>
    public void Billed(GoogleSku sku, int count = 1, string? sessionToken = null)
    {
    }
}
