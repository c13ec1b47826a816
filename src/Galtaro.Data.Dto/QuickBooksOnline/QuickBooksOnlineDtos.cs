using System;

namespace Galtaro.Data.Dto.QuickBooksOnline
{
    /// <summary>
    /// QuickBooks Online connection status.
    /// </summary>
    /// <param name="IsConnected">Whether the company is connected to a QuickBooks Online realm</param>
    /// <param name="EnvironmentId">Connection environment id</param>
    /// <param name="CompanyId">Connection company id</param>
    /// <param name="RealmId">QuickBooks realm id</param>
    /// <param name="AccessTokenExpiration">Access token expiration in UTC</param>
    /// <param name="RefreshTokenExpiration">Refresh token expiration in UTC</param>
    public record QuickBooksOnlineConnectionStatusDto(
        bool IsConnected,
        int EnvironmentId,
        int CompanyId,
        string RealmId,
        DateTimeOffset? AccessTokenExpiration,
        DateTimeOffset? RefreshTokenExpiration);

    /// <summary>
    /// QuickBooks accounting invoice candidate.
    /// </summary>
    /// <param name="OrderId">Order id</param>
    /// <param name="CustomerName">Customer name</param>
    /// <param name="OrderDate">Order date</param>
    /// <param name="Total">Order total</param>
    /// <param name="AccountingStatusId">Accounting status id</param>
    /// <param name="AccountingStatusMessage">Accounting status message</param>
    /// <param name="AccountingId">QuickBooks invoice id</param>
    public record QuickBooksOnlineInvoiceCandidateDto(
        int OrderId,
        string CustomerName,
        DateTime OrderDate,
        decimal Total,
        int AccountingStatusId,
        string AccountingStatusMessage,
        string AccountingId);
}
