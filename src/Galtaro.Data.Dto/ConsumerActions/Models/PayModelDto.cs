/*
 * Payment state for one consumer at one company: orders with chosen amounts, saved payment
 * accounts and a card fee rate.
 */
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public class PayModelDto
{
    public int CompanyId { get; set; }
    public string CompanyName { get; set; } = string.Empty;
    public int EntityId { get; set; }
    public string ConsumerName { get; set; } = string.Empty;
    public List<OrderInfo> OrderInfos { get; set; } = new();

    public IReadOnlyList<CustomerPaymentAccountDto> PaymentAccounts { get; set; } =
        Array.Empty<CustomerPaymentAccountDto>();

    public decimal CCFee {get; set; }
    public bool CcFeeCreditOnly {get; set; }
    /// <summary>
    /// Fees are rounded per order, then summed over every order, selected or not; AmtToPay 10.05 at
    /// CCFee 0.03 gives 0.30.
    /// </summary>
    public decimal TotalCCFees => OrderInfos.Sum(order => Math.Round(order.AmtToPay * CCFee, 2));
}
