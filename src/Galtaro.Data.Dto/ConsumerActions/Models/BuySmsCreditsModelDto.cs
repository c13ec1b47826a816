/*
 * Holds the data for an SMS credit purchase screen: whether buying is allowed and why not, the
 * tenant and consumer, plan and block pricing, credits already bought this period, tax and
 * card-fee rates, and the stored payment accounts. Every member is init-only, so an instance
 * cannot change once built.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record BuySmsCreditsModelDto
{
    public bool IsAvailable
    {
        get;
        init;
    }

    public string UnavailableReason
    {
        get;
        init;
    } = string.Empty;

    public int TenantId
    {
        get;
        init;
    }

    public string TenantName
    {
        get;
        init;
    } = string.Empty;

    public string CompanyName
    {
        get;
        init;
    } = string.Empty;

    public int EntityId
    {
        get;
        init;
    }

    public string ConsumerName
    {
        get;
        init;
    } = string.Empty;

    public string PlanName
    {
        get;
        init;
    } = string.Empty;

    public int PlanCredits
    {
        get;
        init;
    }

    public int BlockCredits
    {
        get;
        init;
    }

    public decimal BlockPrice
    {
        get;
        init;
    }

    public string Period
    {
        get;
        init;
    } = string.Empty;

    public int CreditsBoughtThisPeriod
    {
        get;
        init;
    }

    public bool IsSendingHeld
    {
        get;
        init;
    }

    public decimal TaxRate
    {
        get;
        init;
    }

    public decimal CCFeePercent
    {
        get;
        init;
    }

    /// <summary>
    /// Defaults to an empty list, so callers can enumerate it without a null check when no accounts
    /// are supplied.
    /// </summary>
    public IReadOnlyList<CustomerPaymentAccountDto> PaymentAccounts
    {
        get;
        init;
    } = [];
}
