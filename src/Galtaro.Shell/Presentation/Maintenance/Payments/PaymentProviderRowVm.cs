using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.Maintenance.Payments;

/// <summary>
/// View-model wrapper around a <see cref="PaymentProviderListItemDto"/> for the
/// Payment Providers list. Exposes display-ready fields + visibility flags
/// (active badge / Activate button) so the row XAML stays binding-simple.
/// </summary>
public sealed class PaymentProviderRowVm
{
    public PaymentProviderRowVm(PaymentProviderListItemDto dto)
    {
        Dto = dto;
    }

    /// <summary>
    /// Every display property reads through this DTO.
    /// </summary>
    public PaymentProviderListItemDto Dto { get; }

    public int Id => Dto.Id;
    public string CompanyName => Dto.CompanyName;
    public string ProviderTypeName => Dto.ProviderTypeName;
    /// <summary>
    /// A null merchant id shows as an empty string, so the bound text is never null.
    /// </summary>
    public string MerchantId => Dto.MerchantId ?? string.Empty;

    /// <summary>
    /// The two flags are always opposite, so each row shows exactly one of the active badge or the
    /// Activate button.
    /// </summary>
    public Visibility ActiveBadgeVisibility => Dto.IsActive ? Visibility.Visible : Visibility.Collapsed;
    public Visibility ActivateButtonVisibility => Dto.IsActive ? Visibility.Collapsed : Visibility.Visible;
}
