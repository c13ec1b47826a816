namespace Galtaro.Shell.Services.Payments;

/// <summary>Supplies card-present credentials for a company.</summary>
public interface ICardPresentCredentialSource
{
    /// <summary>
    /// Credentials are per company, keyed by companyId.
    /// </summary>
    Task<CardPresentCredentials> GetAsync(int companyId, CancellationToken ct = default);
}
