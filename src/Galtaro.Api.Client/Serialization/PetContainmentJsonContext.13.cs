/*
 * Describes the JSON shape of the keyed credit-card payment DTO inside the pets-and-containment
 * serializer context, and writes it out directly. One method builds a ten-entry property table for
 * the metadata-driven read and write path. Another writes the same fields straight to a
 * Utf8JsonWriter in a fixed order. Both must list the same members in the same order, or the JSON
 * would depend on which path the serializer takes. The context also exposes lazily cached type
 * metadata for the auto-renew backlog month DTO, fetched from its options on first use.
 */
namespace Galtaro.Api.Client.Serialization;

using Galtaro.Data.Dto.PetContainment;

using System.Text.Json.Serialization;

/// <summary>
/// API-side source-generated JSON context for Pets And Containment DTOs.
/// </summary>
public partial class PetContainmentJsonContext : JsonSerializerContext
{
    /// <summary>
    /// Builds one JsonPropertyInfo per serialized member, each created against the caller's options
    /// so converters and naming come from that options instance. Slot order in the array is the
    /// order properties are written when this metadata is used, and it mirrors the order in the
    /// direct write handler below.
    /// </summary>
    private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PaymentProcessCreditCardKeyedPropInit(System.Text.Json.JsonSerializerOptions options)
    {
        // The size must equal the number of blocks that fill it: adding a member without growing
        // the array throws IndexOutOfRangeException, and growing it without filling the new slot
        // leaves a null entry.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).CreditCardNumber,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).CreditCardNumber = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CreditCardNumber",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("CreditCardNumber"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        // Marks the string as non-nullable on read and write, so null is rejected only when the
        // options turn on respect for nullable annotations; without that setting these flags
        // change nothing.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        // Month is an int, so it needs no nullability flags, and with default NumberHandling it is
        // read and written only as a bare JSON number, never a quoted string.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).Month,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).Month = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Month",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("Month"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // The flag lines that follow the string entries are absent here because a value type can
        // never hold null.
        properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info2 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).Year,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).Year = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Year",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("Year"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(int), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // Year is stored and read like Month; no range check is applied here, so any int
        // round-trips unchanged.
        properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info3 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).NameOnCard,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).NameOnCard = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "NameOnCard",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("NameOnCard"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // NameOnCard gets the same non-nullable marking as CreditCardNumber.
        properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info4 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).StreetAddress,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).StreetAddress = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "StreetAddress",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("StreetAddress"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // StreetAddress is likewise flagged non-nullable for both directions.
        properties[4] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
        properties[4].IsGetNullable = false;
        properties[4].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info5 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).PostalCode,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).PostalCode = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "PostalCode",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("PostalCode"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // PostalCode is held as a string, so leading zeros and letters survive a round trip.
        properties[5] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
        properties[5].IsGetNullable = false;
        properties[5].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info6 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).CVV,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).CVV = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CVV",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("CVV"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // CVV is held as a string and flagged non-nullable, so any leading zero is kept, which an
        // int would drop.
        properties[6] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
        properties[6].IsGetNullable = false;
        properties[6].IsSetNullable = false;

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info7 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).KeepOnFile,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).KeepOnFile = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "KeepOnFile",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("KeepOnFile", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<Type>(), null),
        };
        // A missing KeepOnFile in incoming JSON leaves whatever value the DTO's constructor gave
        // it.
        properties[7] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info7);

        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info8 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).AddFee,
            Setter = static (obj, value) => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).AddFee = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "AddFee",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("AddFee", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Array.Empty<Type>(), null),
        };
        // AddFee is read and written as JSON true or false; other tokens fail during
        // deserialization.
        properties[8] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info8);

        // CardMasked has a getter but no setter, so it is written on output but any incoming
        // CardMasked value is skipped on read. Because no nullability flags follow, a null value
        // is accepted in both directions.
        System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info9 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed),
            Converter = null,
            Getter = static obj => ((Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed)obj).CardMasked,
            Setter = null,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CardMasked",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed).GetProperty("CardMasked"
#pragma warning disable CS8625
                                                   , System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Array.Empty<Type>(), null),
#pragma warning restore CS8625
        };
        // This is the last slot; index 9 closes the ten-entry table, matching the array size.
        properties[9] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info9);

        return properties;
    }

    /// <summary>
    /// Writes the DTO straight to the writer without going through the property table, so the flags
    /// and options settings above are not consulted here. Property names come from the class's
    /// PropName_ fields, which must match the names the table path would produce.
    /// </summary>
    private void PaymentProcessCreditCardKeyedSerializeHandler(System.Text.Json.Utf8JsonWriter writer, Galtaro.Data.Dto.Payments.PaymentProcessCreditCardKeyed? value)
    {
        // A null DTO becomes a JSON null literal rather than an empty object, and the method
        // returns before opening any object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        // Members are written in the same order as the table slots, zero through nine.
        writer.WriteStartObject();
        // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so a null
        // CreditCardNumber is emitted as null here even though the table marks it non-nullable.
        writer.WriteString(PropName_creditCardNumber, value.CreditCardNumber);
        // Month and Year go out as bare numbers; for example a Month of 7 is written as 7, not
        // "7".
        writer.WriteNumber(PropName_month, value.Month);
        writer.WriteNumber(PropName_year, value.Year);
        // The following string fields behave the same way: a null value becomes a JSON null rather
        // than an error or an omitted property.
        writer.WriteString(PropName_nameOnCard, value.NameOnCard);
        writer.WriteString(PropName_streetAddress, value.StreetAddress);
        writer.WriteString(PropName_postalCode, value.PostalCode);
        // CVV is written as a string, so a value such as "012" keeps its leading zero in the
        // output.
        writer.WriteString(PropName_cvv, value.CVV);
        // Booleans are written as true or false literals with no conversion.
        writer.WriteBoolean(PropName_keepOnFile, value.KeepOnFile);
        writer.WriteBoolean(PropName_addFee, value.AddFee);
        // CardMasked is written even though it cannot be read back in, because the table gives it
        // no setter.
        writer.WriteString(PropName_cardMasked, value.CardMasked);
        // Closes the object opened above; leaving this call out would leave the writer inside an
        // unfinished object.
        writer.WriteEndObject();
    }

    /// <summary>Type metadata for <see cref="AutoRenewBacklogMonthDto"/>.</summary>
    public System.Text.Json.Serialization.Metadata.JsonTypeInfo<AutoRenewBacklogMonthDto> AutoRenewBacklogMonthDto =>
        _AutoRenewBacklogMonthDto ??= (System.Text.Json.Serialization.Metadata.JsonTypeInfo<AutoRenewBacklogMonthDto>)Options.GetTypeInfo(typeof(AutoRenewBacklogMonthDto));
}
