using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;
using Microsoft.Extensions.Logging;

namespace QuickBooksOnline.Presentation.Connection;

/// <summary>
/// QuickBooks Online connection of the active company: whether it is connected (realm and token
/// expiry), the authorization hop in the system browser (the view opens <see cref="BeginAuthorizeAsync"/>'s
/// link and then polls <see cref="RefreshAsync"/>), disconnecting, and the company's plan capabilities,
/// which it reads once the company is connected and hands to <see cref="IQboCompanyContext"/>.
/// </summary>
public partial record ConnectionModel
{
    private readonly IGaltaroClient _client;
    private readonly IQboCompanyContext _companyContext;
    private readonly ILogger<ConnectionModel> _logger;

    public ConnectionModel(IGaltaroClient client, IQboCompanyContext companyContext, ILogger<ConnectionModel> logger)
    {
        _client = client;
        _companyContext = companyContext;
        _logger = logger;
    }

    public IState<bool> HasActiveCompany => State.Value(this, () => false);

    /// <summary>True while the status of a newly selected company is read (not during the authorize poll).</summary>
    public IState<bool> IsCheckingConnection => State.Value(this, () => false);

    /// <summary>True across the whole authorize hop; the view sets it.</summary>
    public IState<bool> IsAuthorizing => State.Value(this, () => false);

    /// <summary>True while a disconnect runs.</summary>
    public IState<bool> IsDisconnecting => State.Value(this, () => false);

    public IState<QuickBooksOnlineConnectionStatusDto?> Status => State.Value(this, () => (QuickBooksOnlineConnectionStatusDto?)null);

    public IState<string?> ErrorMessage => State.Value(this, () => (string?)null);

    public IFeed<bool> HasError => ErrorMessage.Select(m => !string.IsNullOrWhiteSpace(m));

    public IFeed<bool> IsConnected => Status.Select(s => s?.IsConnected == true);

    public IFeed<bool> ShowConnectedCard =>
        Feed.Combine(HasActiveCompany, IsCheckingConnection, Status)
            .Select(t => t.Item1 && !t.Item2 && t.Item3?.IsConnected == true);

    public IFeed<bool> ShowNotConnectedCard =>
        Feed.Combine(HasActiveCompany, IsCheckingConnection, Status)
            .Select(t => t.Item1 && !t.Item2 && t.Item3 is { IsConnected: false });

    public IFeed<bool> CanConnect => IsAuthorizing.Select(a => !a);

    public IFeed<bool> ShowSpinner => IsDisconnecting;

    public IFeed<string> RealmId => Status.Select(s => s?.RealmId ?? string.Empty);

    public IFeed<string> AccessTokenExpiration => Status.Select(s => FormatExpiry(s?.AccessTokenExpiration));

    public IFeed<string> RefreshTokenExpiration => Status.Select(s => FormatExpiry(s?.RefreshTokenExpiration));

    private static string FormatExpiry(DateTimeOffset? at) => at is { } value ? value.ToLocalTime().ToString("g") : "—";

    /// <summary>
    /// Reads the connection status of the active company. A newly selected company shows the
    /// checking card; the authorize poll refreshes quietly.
    /// </summary>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            await HasActiveCompany.SetAsync(false, ct);
            await Status.UpdateAsync(_ => null, ct);
            return;
        }

        await HasActiveCompany.SetAsync(true, ct);
        var current = await Status;
        var quiet = current is not null && current.CompanyId == companyId.Value;
        if (!quiet)
        {
            await IsCheckingConnection.SetAsync(true, ct);
        }

        try
        {
            var status = await _client.GaltaroTenant.QuickBooksOnline.GetConnectionStatusAsync(companyId.Value);
            await Status.UpdateAsync(_ => status, ct);
            await ErrorMessage.UpdateAsync(_ => null, ct);

            if (status.IsConnected && !_companyContext.CapabilitiesLoaded)
            {
                await LoadCapabilitiesAsync(companyId.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Reading the QuickBooks Online connection of company {CompanyId} failed", companyId);
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsCheckingConnection.SetAsync(false, ct);
        }
    }

    /// <summary>The plan of a connected company; a failed read is stored as "loaded, unknown".</summary>
    private async Task LoadCapabilitiesAsync(int companyId)
    {
        try
        {
            var capabilities = await _client.GaltaroTenant.QuickBooksOnline.GetCapabilitiesAsync(companyId);
            if (_companyContext.ActiveCompanyId == companyId)
            {
                _companyContext.SetCapabilities(capabilities);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Reading the QuickBooks plan of company {CompanyId} failed", companyId);
            if (_companyContext.ActiveCompanyId == companyId)
            {
                _companyContext.SetCapabilities(null);
            }
        }
    }

    /// <summary>Starts the OAuth hop: the link the user opens in the browser, or null when it can't start.</summary>
    public async ValueTask<string?> BeginAuthorizeAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return null;
        }

        try
        {
            await ErrorMessage.UpdateAsync(_ => null, ct);
            var begin = await _client.GaltaroTenant.QuickBooksOnline.BeginAuthorizeAsync(companyId.Value);
            // Where the system browser can't open (no desktop session), the link is in the log to open by hand.
            _logger.LogInformation("QuickBooks Online authorization for company {CompanyId}: open {AuthorizeUrl}", companyId, begin.AuthorizeUrl);
            return begin.AuthorizeUrl;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Starting QuickBooks Online authorization for company {CompanyId} failed", companyId);
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
            return null;
        }
    }

    public async ValueTask DisconnectAsync(CancellationToken ct = default)
    {
        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return;
        }

        await IsDisconnecting.SetAsync(true, ct);
        try
        {
            await _client.GaltaroTenant.QuickBooksOnline.DisconnectAsync(companyId.Value);
            // A disconnected company has no plan to report.
            _companyContext.SetCapabilities(null);
            await RefreshAsync(ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Disconnecting QuickBooks Online for company {CompanyId} failed", companyId);
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsDisconnecting.SetAsync(false, ct);
        }
    }

    /// <summary>Forgets everything at the end of a session.</summary>
    public async ValueTask ResetAsync(CancellationToken ct = default)
    {
        await HasActiveCompany.SetAsync(false, ct);
        await IsCheckingConnection.SetAsync(false, ct);
        await IsAuthorizing.SetAsync(false, ct);
        await IsDisconnecting.SetAsync(false, ct);
        await Status.UpdateAsync(_ => null, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
    }
}
