/*
 * Hosts the accounting sections for the active company and swaps the shown one when the user picks
 * a section or a company. CreateSection builds each section's view on first use, either from the
 * provider when one was given or as the dedicated QuickBooks Online controls otherwise. The view
 * is cached under its list item's tag until the company changes. After a section is shown,
 * LoadSectionAsync refreshes it. A provider's send control reloads itself, while the QuickBooks
 * Online sections read the connection and pass the company and connection state to their view
 * models.
 */
using Galtaro.Data.Dto.Companies;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.BillSend;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Connection;
using QuickBooksOnline.Presentation.InvoiceSend;
using QuickBooksOnline.Presentation.PaymentSend;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// The accounting shell: picks the active company and shows one section at a time. With QuickBooks
/// Online the sections are the dedicated screens (connection, invoice/bill/payment send, cleanup);
/// with another provider they come from its <see cref="IAccountingClientProvider"/>.
/// </summary>
public sealed partial class AccountingShellControl : UserControl
{
    private readonly IAccountingClientProvider? _provider;
    private readonly IQboCompanyContext _companyContext;
    /// <summary>
    /// Section views keyed by the list item's Tag. A null result for an unknown key is cached too,
    /// so that key then shows an empty host.
    /// </summary>
    private readonly Dictionary<string, UIElement?> _sections = new();
    /// <summary>
    /// The company id the cleanup model was last reset for.
    /// </summary>
    private int? _cleanupCompanyId;

    public AccountingShellControl(IAccountingClientProvider? provider)
    {
        _provider = provider;
        InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<QuickBooksOnlineViewModel>();
        _companyContext = ServiceLocator.GetRequiredService<IQboCompanyContext>();
        ProviderText.Text = AccountingProviderContext.ProviderName;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Selects the connection section only if nothing is selected yet. The selection change
        // then shows it through SectionList_SelectionChanged.
        SectionList.SelectedItem ??= ConnectionItem;
    }

    private async void CompanyPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (CompanyPicker.SelectedItem is not CompanyDto company || DataContext is not QuickBooksOnlineViewModel vm)
        {
            return;
        }

        // The model's active company is set before the sections are rebuilt, so the new views and
        // LoadSectionAsync read the new company.
        await vm.Model.SetActiveCompanyAsync(company.Id);
        // The sections built for the previous company are dropped; the provider's cleanup view
        // is made per company.
        _sections.Clear();
        await ShowSectionAsync();
    }

    private async void SectionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => await ShowSectionAsync();

    private async Task ShowSectionAsync()
    {
        // Only a ListViewItem with a string Tag names a section; any other selection is ignored.
        if (SectionList.SelectedItem is not ListViewItem { Tag: string key })
        {
            return;
        }

        if (!_sections.TryGetValue(key, out var view))
        {
            view = CreateSection(key);
            _sections[key] = view;
        }

        DetailHost.Content = view;
        await LoadSectionAsync(key);
    }

    private UIElement? CreateSection(string key)
    {
        // With a provider, all three send sections use AccountingSendControl with a different
        // kind. A provider without a cleanup view gets placeholder text instead.
        if (_provider is not null)
        {
            return key switch
            {
                "connection" => _provider.CreateConnectionView(),
                "invoices" => new AccountingSendControl(_provider, AccountingSendKind.Invoices),
                "bills" => new AccountingSendControl(_provider, AccountingSendKind.Bills),
                "payments" => new AccountingSendControl(_provider, AccountingSendKind.Payments),
                "cleanup" => _provider.CreateCleanupView(_companyContext.ActiveCompanyId)
                    ?? new TextBlock { Text = "This accounting provider has no cleanup screen.", Margin = new Thickness(24) },
                _ => null,
            };
        }

        return key switch
        {
            "connection" => new ConnectionControl(),
            "invoices" => new InvoiceSendControl(),
            "bills" => new BillSendControl(),
            "payments" => new PaymentSendControl(),
            "cleanup" => new CleanupControl(),
            _ => null,
        };
    }

    /// <summary>
    /// Brings the shown QuickBooks Online section up to date with the active company: the connection
    /// is read first, and a send screen either loads its preflight or says the company isn't connected.
    /// </summary>
    private async Task LoadSectionAsync(string key)
    {
        // Provider sections only need the send control's own refresh. The connection and cleanup
        // views are left as they are.
        if (_provider is not null)
        {
            if (DetailHost.Content is AccountingSendControl send)
            {
                await send.RefreshAsync();
            }

            return;
        }

        // The connection is refreshed even without a company, but it counts as connected only when
        // a company is active.
        var hasCompany = _companyContext.ActiveCompanyId is not null;
        var connection = ServiceLocator.GetRequiredService<ConnectionViewModel>().Model;
        await connection.RefreshAsync();
        var connected = hasCompany && await connection.IsConnected;

        switch (key)
        {
            case "invoices":
                {
                    var model = ServiceLocator.GetRequiredService<InvoiceSendViewModel>().Model;
                    await model.HasActiveCompany.SetAsync(hasCompany);
                    await (connected ? model.RefreshAsync() : model.ShowNotConnectedAsync());
                    if (DetailHost.Content is InvoiceSendControl invoices)
                    {
                        await invoices.ReloadGridsFromModelAsync();
                    }

                    break;
                }
            case "bills":
                {
                    var model = ServiceLocator.GetRequiredService<BillSendViewModel>().Model;
                    await model.HasActiveCompany.SetAsync(hasCompany);
                    // The connection is checked first, then the capabilities. Null Capabilities
                    // count as supported, since only an explicit SupportsBills of false shows the
                    // unsupported state.
                    if (!connected)
                    {
                        await model.ShowNotConnectedAsync();
                    }
                    else if (_companyContext.Capabilities is { SupportsBills: false })
                    {
                        await model.ShowUnsupportedAsync();
                    }
                    else
                    {
                        await model.RefreshAsync();
                        // The bills list is reloaded only when the shown content is a
                        // BillSendControl.
                        if (DetailHost.Content is BillSendControl bills)
                        {
                            await bills.ReloadItemsFromModelAsync();
                        }
                    }

                    break;
                }
            case "payments":
                {
                    var model = ServiceLocator.GetRequiredService<PaymentSendViewModel>().Model;
                    await model.HasActiveCompany.SetAsync(hasCompany);
                    await (connected ? model.RefreshAsync() : model.ShowNotConnectedAsync());
                    if (DetailHost.Content is PaymentSendControl payments)
                    {
                        await payments.ReloadGridsFromModelAsync();
                    }

                    break;
                }
            case "cleanup":
                {
                    // The cleanup report belongs to one company: another company starts it over.
                    var model = ServiceLocator.GetRequiredService<CleanupViewModel>().Model;
                    // Switching from company 4 to 9 resets the report on the next visit, while
                    // revisiting it for company 9 keeps it.
                    if (_cleanupCompanyId != _companyContext.ActiveCompanyId)
                    {
                        _cleanupCompanyId = _companyContext.ActiveCompanyId;
                        await model.ResetAsync();
                        await model.HasActiveCompany.SetAsync(hasCompany);
                    }

                    break;
                }
        }
    }
}
