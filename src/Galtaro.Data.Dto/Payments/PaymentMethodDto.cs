/*
 * Record describing a payment method, with its type as both an id and an enum; only SortOrder
 * stays settable after initialisation.
 */
using Galtaro.Data.Dto.Payments.Enums;

namespace Galtaro.Data.Dto.Payments;

public sealed record PaymentMethodDto : IHasIntId
{
    public PaymentMethodDto() { }

    public int Id { get; init; }
    public int PaymentTypeId { get; init; }
    public string Name { get; init; } = string.Empty;
    public int SortOrder { get; set; }
    public PaymentTypeEnum PaymentType { get; init; }
}
