using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// The accounting page: reads which accounting provider the tenant uses, wires
/// <see cref="AccountingProviderContext"/> for it once, and shows the accounting shell.
/// </summary>
public sealed partial class AccountingControl : UserControl
{
    private bool _started;

    public AccountingControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded fires again each time the page is re-added to the tree; the provider is read once.
        if (_started)
        {
            return;
        }

        _started = true;
        var client = ServiceLocator.GetRequiredService<IGaltaroClient>();

        AccountingProviderInfoDto? provider = null;
        try
        {
            provider = await client.GaltaroTenant.Accounting.GetProviderAsync();
        }
        catch (Exception ex)
        {
            // Without an answer the page stays on QuickBooks Online, the provider the context starts with.
            ServiceLocator.GetService<ILogger<AccountingControl>>()?.LogWarning(ex, "Reading the tenant's accounting provider failed");
        }

        var providerType = provider?.ProviderType is { } type and not AccountingProviderTypeEnum.None
            ? type
            : AccountingProviderTypeEnum.QuickBooksOnline;

        IAccountingClientProvider? clientProvider;
        switch (providerType)
        {
            case AccountingProviderTypeEnum.QuickBooksOnline:
                // QuickBooks Online uses the dedicated send, connection and cleanup screens.
                AccountingProviderContext.Set(providerType, provider?.Capabilities, new QboAccountingOperations(client));
                clientProvider = null;
                break;
            case AccountingProviderTypeEnum.QuickBooksDesktop:
                // QuickBooks Desktop runs its sends on this computer (QBFC): its operations and provider.
                AccountingProviderContext.Set(providerType, provider?.Capabilities, new QbdAccountingOperations(client));
                clientProvider = new QbdClientProvider(client);
                break;
            default:
                // Other providers run their sends on the server; the page offers the generic send screens.
                AccountingProviderContext.Set(providerType, provider?.Capabilities, new QboAccountingOperations(client));
                clientProvider = new ServerAccountingProvider(client, providerType);
                break;
        }

        ProviderHost.Content = new AccountingShellControl(clientProvider);
    }
}
