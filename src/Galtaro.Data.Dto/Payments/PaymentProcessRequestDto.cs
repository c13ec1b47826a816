using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Helpers.Extensions;

namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Payload posted by the client when processing a payment against a customer account.
/// The payment variant is carried as <see cref="PaymentPayload"/> and is told apart
/// by its distinguishing fields in <see cref="PaymentPayloadConverter"/>.
/// Cash payments use <see cref="PaymentProcessCash"/>.
/// </summary>
public class PaymentProcessRequestDto
{
    /// <summary>
    /// This default makes a request with no paymentPayload key a cash payment, because the
    /// converter only runs when the key is present.
    /// </summary>
    public PaymentProcessRequestDto()
    {
        PaymentPayload = new PaymentProcessCash();
    }

    public int CompanyId { get; set; }
    public int EntityId { get; set; }
    public int PaymentMethodId { get; set; }
    public DateOnly PaymentDate { get; set; }
    public int PaymentCategoryId { get; set; }

    /// <summary>
    /// A JSON null here is assigned without calling the converter, so PaymentPayload ends up null
    /// and the cash default is lost.
    /// </summary>
    [JsonConverter(typeof(PaymentPayloadConverter))]
    public IPaymentPayload PaymentPayload { get; set; }

    public string PointOfOrigin { get; set; } = string.Empty;

    public List<PaymentAllocationDto> PaymentAllocations { get; set; } = new();

    /// <summary>
    /// Recomputed on every read and never stored; System.Text.Json writes it but skips it when
    /// reading. Allocations of 40.00 and 25.50 give 65.50, and an empty list gives 0.
    /// </summary>
    public decimal TotalAmount => PaymentAllocations.Sum(pa => pa.Amount);

    /// <summary>
    /// Apply the online-ordering credit card convenience fee when a card payment
    /// is processed. Defaults to <c>true</c> so every existing saved-card /
    /// processor flow behaves exactly as before; out-of-band credit card
    /// (Tyro / Dojo terminal capture) submits <c>false</c> because the fee was
    /// already paid on that path.
    /// </summary>
    public bool ApplyCcFee { get; set; } = true;

    /// <summary>
    /// Optional caller-supplied token for replay protection.
    /// Null / empty = “no idempotency key, process unconditionally”.
    /// </summary>
    public string? IdempotencyKey { get; set; }
}

/// <summary>
/// Amount is summed as given by TotalAmount, so two entries for the same OrderId both count.
/// </summary>
public class PaymentAllocationDto
{
    public int OrderId { get; set; }
    public decimal Amount { get; set; }
}

/// <summary>
/// No fields of its own; the converter also returns it for any object it cannot match.
/// </summary>
public class PaymentProcessCash : IPaymentPayload
{
}

/// <summary>
/// Traditional paper check. Only the check number is required — the bank
/// routing / account capture is irrelevant because the bank handles
/// that bit on the paper itself. Matches PaymentRetrievalNew's check
/// entry modal, which only persists the check number.
/// </summary>
public class PaymentProcessCheck : IPaymentPayload
{
    public string CheckNumber { get; set; } = string.Empty;
}

public class PaymentProcessVoucher : IPaymentPayload
{
    public int VoucherId { get; set; }
}

/// <summary>
/// Out-of-band credit card payment — the customer/staff already swiped in
/// the hand-held terminal and we're just recording the resulting auth,
/// reference and masked PAN. The processor plugin is bypassed entirely;
/// no AuthCapture round-trip happens. This is the fallback path for when
/// the terminal transaction has already been captured and the user is
/// back at the web app to reconcile.
/// </summary>
public class PaymentProcessCreditCardManual : IPaymentPayload
{
    /// <summary>
    /// Chosen only when authorizationNumber is present and none of checkNumber, voucherId,
    /// transactionId or entryMode is.
    /// </summary>
    public string AuthorizationNumber { get; set; } = string.Empty;
    public string ReferenceNumber { get; set; } = string.Empty;
    public string CreditCardNumberMasked { get; set; } = string.Empty;
}

/// <summary>
/// Out-of-band credit card payment where the hand-held terminal has
/// <em>already captured</em> the charge (Tyro / Dojo / similar). The payload
/// carries everything the server needs to trust the capture — no further
/// round-trip to the processor is required. <see cref="AmountCharged"/> and
/// <see cref="FeeAlreadyCollected"/> together tell the server exactly what
/// the customer was charged, so the ledger row records the terminal's
/// number rather than re-deriving it from today's fee rate (reconciliation
/// then matches the card slip without drift).
/// </summary>
public class PaymentProcessCreditCardTerminal : IPaymentPayload
{
    /// <summary>
    /// The total the card was authorised for — includes the convenience fee
    /// already collected on the counter, when applicable.
    /// </summary>
    public decimal AmountCharged { get; set; }

    /// <summary>
    /// True when the fee was charged to the customer on the hand-held
    /// terminal. The server records this in <c>MiscellaneousPaymentNote</c>
    /// for audit; it does <em>not</em> re-apply the fee (that would
    /// double-count).
    /// </summary>
    public bool FeeAlreadyCollected { get; set; }

    /// <summary>Unique id from the processor's terminal — required.</summary>
    public string TransactionId { get; set; } = string.Empty;
    /// <summary>
    /// The manual variant has this field too; terminal payloads still read as terminal because
    /// transactionId and entryMode are checked before authorizationNumber.
    /// </summary>
    public string AuthorizationNumber { get; set; } = string.Empty;
    public string CreditCardNumberMasked { get; set; } = string.Empty;
    public string EntryMode { get; set; } = string.Empty;

    public string? Aid { get; set; }
    public string? ApplicationLabel { get; set; }
    public string? PinStatement { get; set; }
    public string? TerminalId { get; set; }
    public string? MerchantId { get; set; }

    /// <summary>
    /// Sanity check made by the server before recording. A blank transaction
    /// id means the terminal did not actually return a capture — treat the
    /// whole record as invalid instead of landing an empty-handed payment
    /// row in the ledger.
    /// </summary>
    public bool IsValid() =>
        !string.IsNullOrWhiteSpace(TransactionId);
}

/// <summary>
/// Charge a previously-tokenised card already stored on the customer's
/// CustomerPaymentAccount row. The account record carries every field the
/// processor plugin needs (token / cayanToken, card BIN, expiry) — the UI
/// just picks which of the customer's saved cards to debit and, optionally,
/// whether to toggle the CC service fee on for this one transaction
/// (<see cref="AddFee"/>).
/// </summary>
public class PaymentProcessCreditCardOnFile : IPaymentPayload
{
    /// <summary>
    /// This key outranks the token and keyed fields, so a payload that also carries a token reads
    /// as on-file.
    /// </summary>
    public int CustomerPaymentAccountId { get; set; }

    /// <summary>
    /// True = apply the CompanyPaymentProcessorAccount credit-card service-fee
    /// percent + surcharge to this charge. False = credit the full entered
    /// amount with no fee.
    /// </summary>
    public bool AddFee { get; set; }
}

/// <summary>
/// Charge a card that has been through a BoltCard tap and landed on a
/// transient CustomerPaymentAccount row. The row only survives into the
/// ledger <em>if</em> <see cref="KeepOnFile"/> is true — a one-off tap with
/// no "save this card" toggle is recorded on the Payment row and never
/// hits the CustomerPaymentAccount table, matching PaymentRetrievalNew's
/// "cardOnFileEnabled" behavior and the customer's expectation that a
/// casually-tapped payment doesn't silently register a payment source.
/// </summary>
public class PaymentProcessCreditCardToken : IPaymentPayload
{
    /// <summary>
    /// Both "token" and "keepOnFile" keys must be present for this variant; a null token value
    /// still counts as present.
    /// </summary>
    public string? Token { get; set; }
    public bool KeepOnFile { get; set; }

    /// <summary>
    /// True = apply the CompanyPaymentProcessorAccount credit-card service-fee
    /// percent + surcharge to this charge. False = credit the full entered
    /// amount with no fee.
    /// </summary>
    public bool AddFee { get; set; }
}

public class PaymentProcessCreditCardKeyed : IPaymentPayload
{
    /// <summary>
    /// CardMasked keeps only the last four characters: a number ending 1234 gives "**** 1234", and
    /// "123" gives null.
    /// </summary>
    public string CreditCardNumber { get; set; } = string.Empty;
    public int Month { get; set; }
    public int Year { get; set; }
    public string NameOnCard { get; set; } = string.Empty;
    public string StreetAddress { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public string CVV { get; set; } = string.Empty;
    public bool KeepOnFile { get; set; }

    /// <summary>
    /// True = apply the CompanyPaymentProcessorAccount credit-card service-fee
    /// percent + surcharge to this charge. False = credit the full entered
    /// amount with no fee.
    /// </summary>
    public bool AddFee { get; set; }

    /// <summary>
    /// Masked card number showing only the last four digits of
    /// <see cref="CreditCardNumber"/>; null when fewer than four are present.
    /// </summary>
    public string? CardMasked => string.IsNullOrEmpty(CreditCardNumber) || CreditCardNumber.Length < 4
        ? null
        : "**** " + CreditCardNumber[^4..];

    /// <summary>
    /// Acceptance rule before the gateway POST goes out: a card number,
    /// month and year must be present.
    /// </summary>
    public bool IsValid()
    {
        // Zero is what an omitted month or year deserializes to, so it is treated as missing.
        if (CreditCardNumber.IsNullOrEmptyOrBlank() || Month == 0 || Year == 0) return false;

        return true;
    }
}

/// <summary>
/// Hand-rolled converter for the payment payload family.
/// No discriminator property is sent on the wire — the payload shape is
/// enough to tell the variants apart. Anything unrecognised is read as cash.
/// </summary>
public class PaymentPayloadConverter : JsonConverter<IPaymentPayload>
{
    public override IPaymentPayload? Read(
        ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // ParseValue consumes the whole value and leaves the reader past it, as a converter must;
        // the raw text is then parsed again as the chosen type.
        using var doc = JsonDocument.ParseValue(ref reader);
        // A payload that is not an object, such as a string or an array, makes TryGetProperty
        // throw instead of falling back to cash.
        var root = doc.RootElement;
        // Key lookups are case-sensitive, so the client must send these exact camelCase names;
        // "CheckNumber" would not match.
        var raw = root.GetRawText();

        // Discrimination is on distinguishing fields rather than a
        // discriminator property.
        if (root.TryGetProperty("checkNumber", out _))
            return JsonSerializer.Deserialize<PaymentProcessCheck>(raw, options)
                   ?? new PaymentProcessCheck();
        // The first match wins, so order matters: a payload with both checkNumber and voucherId
        // reads as a check.
        if (root.TryGetProperty("voucherId", out _))
            return JsonSerializer.Deserialize<PaymentProcessVoucher>(raw, options)
                   ?? new PaymentProcessVoucher();

        // Terminal-captured card (Tyro / Dojo): discriminator is the presence
        // of transaction metadata only the hand-held device can supply.
        if (root.TryGetProperty("transactionId", out _) || root.TryGetProperty("entryMode", out _))
            return JsonSerializer.Deserialize<PaymentProcessCreditCardTerminal>(raw, options)
                   ?? new PaymentProcessCreditCardTerminal();

        // Out-of-band manual entry — discriminator is the presence of an
        // authorization number without any of the hand-held device fields.
        if (root.TryGetProperty("authorizationNumber", out _))
            return JsonSerializer.Deserialize<PaymentProcessCreditCardManual>(raw, options)
                   ?? new PaymentProcessCreditCardManual();

        // Discriminate on distinguishing fields. OnFile has a single id;
        // Token has the raw string plus the KeepOnFile flag that tells us
        // whether to persist the transient row as a saved card;
        // Keyed carries the full PAN + expiry.
        if (root.TryGetProperty("customerPaymentAccountId", out _))
            return JsonSerializer.Deserialize<PaymentProcessCreditCardOnFile>(raw, options)
                   ?? new PaymentProcessCreditCardOnFile();

        // A token without keepOnFile does not match here and, unless every keyed field is present,
        // is read as cash.
        if (root.TryGetProperty("token", out _) && root.TryGetProperty("keepOnFile", out _))
            return JsonSerializer.Deserialize<PaymentProcessCreditCardToken>(raw, options)
                   ?? new PaymentProcessCreditCardToken();

        // All eight keys are required; addFee is not checked and defaults to false when absent.
        if (root.TryGetProperty("creditCardNumber", out _) &&
            root.TryGetProperty("month", out _) &&
            root.TryGetProperty("year", out _) &&
            root.TryGetProperty("nameOnCard", out _) &&
            root.TryGetProperty("streetAddress", out _) &&
            root.TryGetProperty("postalCode", out _) &&
            root.TryGetProperty("cvv", out _) &&
            root.TryGetProperty("keepOnFile", out _))
            return JsonSerializer.Deserialize<PaymentProcessCreditCardKeyed>(raw, options)
                   ?? new PaymentProcessCreditCardKeyed();

        // Any unmatched shape, including an empty object, is read as cash rather than rejected.
        return new PaymentProcessCash();
    }

    /// <summary>
    /// No discriminator is written, so a round trip depends on the written names matching Read. The
    /// options need a camelCase naming policy, and ignoring nulls would drop a null token so the
    /// payload reads back as cash.
    /// </summary>
    public override void Write(
        Utf8JsonWriter writer, IPaymentPayload value, JsonSerializerOptions options)
    {
        // This is an exact type comparison: a subclass of a variant, and cash itself, fall to the
        // last branch.
        var type = value.GetType();
        if (type == typeof(PaymentProcessCheck))
            JsonSerializer.Serialize(writer, (PaymentProcessCheck)(object)value, options);
        else if (type == typeof(PaymentProcessVoucher))
            JsonSerializer.Serialize(writer, (PaymentProcessVoucher)(object)value, options);
        else if (type == typeof(PaymentProcessCreditCardManual))
            JsonSerializer.Serialize(writer, (PaymentProcessCreditCardManual)(object)value, options);
        else if (type == typeof(PaymentProcessCreditCardTerminal))
            JsonSerializer.Serialize(writer, (PaymentProcessCreditCardTerminal)(object)value, options);
        else if (type == typeof(PaymentProcessCreditCardOnFile))
            JsonSerializer.Serialize(writer, (PaymentProcessCreditCardOnFile)(object)value, options);
        else if (type == typeof(PaymentProcessCreditCardToken))
            JsonSerializer.Serialize(writer, (PaymentProcessCreditCardToken)(object)value, options);
        else if (type == typeof(PaymentProcessCreditCardKeyed))
            JsonSerializer.Serialize(writer, (PaymentProcessCreditCardKeyed)(object)value, options);
        else
            JsonSerializer.Serialize(writer, value, options);
    }
}
