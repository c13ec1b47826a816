/*
 * Groups the data types for managing a consumer's payment accounts on file. One is a view model
 * listing the accounts. The others are request bodies for adding a card, for updating a card's
 * name and expiry, and for acting on one account by id. All are mutable classes whose non-null
 * strings default to empty and whose list starts empty.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public class ManageAccountsOnFileModelDto
{
    public int EntityId
    {
        get; set;
    }

    public string ConsumerName
    {
        get; set;
    } = string.Empty;

    public string CompanyName
    {
        get; set;
    } = string.Empty;

    public List<ConsumerAccountOnFileDto> Accounts
    {
        get; set;
    } = [];
}

/// <summary>
/// One stored account as listed; its text fields are nullable, unlike those of the request types,
/// so missing values arrive as null.
/// </summary>
public class ConsumerAccountOnFileDto
{
    public int Id
    {
        get; set;
    }

    public string? NameOnCard
    {
        get; set;
    }

    public string? AccountNumberMasked
    {
        get; set;
    }

    public string? PaymentMethodName
    {
        get; set;
    }

    public bool IsCreditCard
    {
        get; set;
    }

    public int ExpirationMonth
    {
        get; set;
    }

    public int ExpirationYear
    {
        get; set;
    }

    public bool IsDefault
    {
        get; set;
    }

    public bool IsUsedByAutoPay
    {
        get; set;
    }
}

public class ManageAccountsAddCardRequestDto
{
    public int EntityId
    {
        get; set;
    }

    public string NameOnCard
    {
        get; set;
    } = string.Empty;

    public string CardNumber
    {
        get; set;
    } = string.Empty;

    public int Month
    {
        get; set;
    }

    public int Year
    {
        get; set;
    }

    /// <summary>
    /// A newly added card becomes the default unless the caller sets this to false.
    /// </summary>
    public bool MakeDefault
    {
        get; set;
    } = true;
}

public class ManageAccountsUpdateCardRequestDto
{
    public int EntityId
    {
        get; set;
    }

    public int CustomerPaymentAccountId
    {
        get; set;
    }

    public string NameOnCard
    {
        get; set;
    } = string.Empty;

    public int Month
    {
        get; set;
    }

    public int Year
    {
        get; set;
    }
}

public class ManageAccountsAccountRequestDto
{
    public int EntityId
    {
        get; set;
    }

    public int CustomerPaymentAccountId
    {
        get; set;
    }
}
