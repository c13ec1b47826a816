using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Editor of one payment account (card or bank account on file) of a record: the fields of
/// PaymentAccountEditorDialog, and the account they make (ToDto), or none while they are not
/// complete and valid.
/// </summary>
public partial record PaymentAccountEditorModel
{
    private readonly ICacheService _cacheService;

    public PaymentAccountEditorModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    public IFeed<IReadOnlyList<PaymentMethodDto>> PaymentMethods => _cacheService.PaymentMethods;

    /// <summary>0 for a new account.</summary>
    public IState<int> CustomerPaymentAccountId => State<int>.Value(this, () => 0);

    public IState<int?> EntityId => State<int?>.Value(this, () => null);

    public IState<int?> PaymentMethodId => State<int?>.Value(this, () => null);

    public IState<string> Name => State<string>.Value(this, () => string.Empty);

    /// <summary>Entered for a new account only; a stored account keeps its number.</summary>
    public IState<string> AccountNumber => State<string>.Value(this, () => string.Empty);

    public IState<string> ExpirationMonth => State<string>.Value(this, () => string.Empty);

    public IState<string> ExpirationYear => State<string>.Value(this, () => string.Empty);

    public IState<bool> IsDefault => State<bool>.Value(this, () => false);

    public IFeed<bool> IsNew => CustomerPaymentAccountId.Select(id => id <= 0);

    /// <summary>The expiration the dialog opens with and the earliest it accepts: the account's stored one (set before
    /// the dialog opens), or the current month for a new account or one whose stored expiration is past or none.</summary>
    public IFeed<int> MinExpYear => MinExpiration.Select(d => d.Year);

    public IFeed<int> MinExpMonth => MinExpiration.Select(d => d.Month);

    private IFeed<DateOnly> MinExpiration => Feed.Combine(ExpirationMonth, ExpirationYear, (m, y)
        => TryParseExpiration(m, y, DateOnly.FromDateTime(DateTime.Today)) ?? DateOnly.FromDateTime(DateTime.Today));

    public ValueTask<int> GetCurrentYear() => ValueTask.FromResult(DateTime.Today.Year);

    public ValueTask<string> GetCurrentMonth() => ValueTask.FromResult(DateTime.Today.Month.ToString());

    /// <summary>
    /// The account the fields describe, or null when they do not make a valid one (see
    /// <see cref="Build"/>).
    /// </summary>
    public async ValueTask<CustomerPaymentAccountDto?> ToDto(CancellationToken ct = default)
    {
        var methodId = await PaymentMethodId.Value(ct);
        var methods = await PaymentMethods.Value(ct) ?? [];
        return Build(
            await CustomerPaymentAccountId.Value(ct),
            await EntityId.Value(ct),
            methods.FirstOrDefault(m => m.Id == methodId),
            await Name.Value(ct),
            await AccountNumber.Value(ct),
            await ExpirationMonth.Value(ct),
            await ExpirationYear.Value(ct),
            await IsDefault.Value(ct),
            DateOnly.FromDateTime(DateTime.Today));
    }

    /// <summary>
    /// Builds the account from the editor's fields, or returns null when: there is no record or no
    /// payment method; the name is blank; a new account has no account number; or the method is a
    /// card and the expiration (month 1-12, four-digit year) is missing, invalid or before the
    /// month of <paramref name="today"/>. A card expires at the end of its month.
    /// </summary>
    public static CustomerPaymentAccountDto? Build(
        int accountId,
        int? entityId,
        PaymentMethodDto? method,
        string? name,
        string? accountNumber,
        string? expirationMonth,
        string? expirationYear,
        bool isDefault,
        DateOnly today)
    {
        if (entityId is not > 0 || method is null || string.IsNullOrWhiteSpace(name))
        {
            return null;
        }

        var isNew = accountId <= 0;
        if (isNew && string.IsNullOrWhiteSpace(accountNumber))
        {
            return null;
        }

        var expiration = default(DateOnly);
        if (method.PaymentType == PaymentTypeEnum.Card)
        {
            if (TryParseExpiration(expirationMonth, expirationYear, today) is not { } date)
            {
                return null;
            }
            expiration = date;
        }

        return new CustomerPaymentAccountDto
        {
            Id = isNew ? 0 : accountId,
            EntityId = entityId.Value,
            PaymentMethodId = method.Id,
            Name = name.Trim(),
            AccountNumber = isNew ? accountNumber!.Trim() : null,
            IsDefault = isDefault,
            ExpirationDate = expiration,
        };
    }

    /// <summary>
    /// The last day of the expiration month, or null when the month is not 1-12, the year is not
    /// four digits, or the month lies before the month of <paramref name="today"/>.
    /// </summary>
    public static DateOnly? TryParseExpiration(string? month, string? year, DateOnly today)
    {
        var y = year?.Trim() ?? string.Empty;
        if (!int.TryParse(month?.Trim(), out var m) || m is < 1 or > 12
            || y.Length != 4 || !int.TryParse(y, out var yy) || yy < 1)
        {
            return null;
        }

        if (yy < today.Year || (yy == today.Year && m < today.Month))
        {
            return null;
        }

        return new DateOnly(yy, m, DateTime.DaysInMonth(yy, m));
    }
}
