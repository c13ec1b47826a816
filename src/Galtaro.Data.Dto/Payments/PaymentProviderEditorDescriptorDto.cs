/*
 * Shapes for editing and listing a company's payment provider setup. An editor descriptor carries
 * the selected provider type and a list of variants; each variant is a provider type with its own
 * labelled, typed fields and their current values. A list item is the summary row, adding company
 * and provider display names. A save request sends back the chosen provider type, active flag and
 * merchant id, with the settings packed into one Payload string.
 */
using Galtaro.Data.Dto.Payments.Enums;

namespace Galtaro.Data.Dto.Payments
{
    public class PaymentProviderFieldDto
    {
        public string Key { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public PaymentProviderFieldType Type { get; set; }
        public string? CurrentValue { get; set; }
    }

    public class PaymentProviderVariantDto
    {
        public PaymentProcessorEnum ProviderType { get; set; }
        public string Label { get; set; } = string.Empty;
        public List<PaymentProviderFieldDto> Fields { get; set; } = new();
    }

    public class PaymentProviderEditorDescriptorDto
    {
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public PaymentProcessorEnum SelectedProviderType { get; set; }
        public bool IsActive { get; set; }
        public string? MerchantId { get; set; }
        public List<PaymentProviderVariantDto> Variants { get; set; } = new();
    }

    public class PaymentProviderListItemDto
    {
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public PaymentProcessorEnum ProviderType { get; set; }
        public bool IsActive { get; set; }
        public string? MerchantId { get; set; }
        public string CompanyName { get; set; } = string.Empty;
        public string ProviderTypeName { get; set; } = string.Empty;
    }

    public class SavePaymentProviderRequestDto
    {
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public PaymentProcessorEnum ProviderType { get; set; }
        /// <summary>
        /// Settings come back here as a single string, not as the per-field list the descriptor
        /// sends out.
        /// </summary>
        public string? Payload { get; set; }
        public bool IsActive { get; set; }
        public string? MerchantId { get; set; }
    }
}
