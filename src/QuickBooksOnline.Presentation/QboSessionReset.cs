/*
 * Clears the company selection first, before any of the four model resets begin, then runs those
 * resets concurrently and completes once all have finished.
 */
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Connection;
using QuickBooksOnline.Presentation.InvoiceSend;
using QuickBooksOnline.Presentation.PaymentSend;
using Galtaro.Shell.Services.Session;

namespace QuickBooksOnline.Presentation;

/// <summary>
/// QBO core registration for cross-cutting session cleanup. Clears the active
/// company context and resets the QBO sub-module ViewModels.
/// </summary>
public sealed class QboSessionReset : ISessionScoped
{
    private readonly IQboCompanyContext _companyContext;
    private readonly ConnectionViewModel _connection;
    private readonly BillSendViewModel _bills;
    private readonly InvoiceSendViewModel _invoices;
    private readonly PaymentSendViewModel _payments;

    public QboSessionReset(
        IQboCompanyContext companyContext,
        ConnectionViewModel connection,
        BillSendViewModel bills,
        InvoiceSendViewModel invoices,
        PaymentSendViewModel payments)
    {
        _companyContext = companyContext;
        _connection = connection;
        _bills = bills;
        _invoices = invoices;
        _payments = payments;
    }

    public async ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // Passing null also discards the capabilities; if no company is active, nothing happens
        // and no event fires.
        _companyContext.SetActiveCompany(null);

        // Each reset gets default instead of ct, so cancelling the caller's token does not stop
        // them; an exception from any reset is rethrown by awaiting WhenAll.
        await Task.WhenAll(
            _connection.Model.ResetAsync(default).AsTask(),
            _bills.Model.ResetAsync(default).AsTask(),
            _invoices.Model.ResetAsync(default).AsTask(),
            _payments.Model.ResetAsync(default).AsTask());
    }
}
