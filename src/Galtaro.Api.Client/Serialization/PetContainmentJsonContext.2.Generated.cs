/*
 * Describes how CustomerPaymentAccountDto maps to JSON for the PetContainmentJsonContext
 * serializer context, and exposes the type metadata for EntityAddressDto.
 * CustomerPaymentAccountDtoPropInit builds one property descriptor per DTO member, each with a
 * getter, a setter and a lazy reflection lookup, which System.Text.Json can use to read and write
 * the DTO through its metadata path. CustomerPaymentAccountDtoSerializeHandler writes the same
 * eleven members, in the same order, straight to a Utf8JsonWriter. It hands the date and the
 * nested payment method on to other metadata and handlers of the context. The EntityAddressDto
 * property asks the context's Options for its metadata once and caches the result in a field.
 */
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;

namespace Galtaro.Api.Client.Serialization
{
    public partial class PetContainmentJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property metadata for CustomerPaymentAccountDto from the given options, one
        /// JsonPropertyInfo per serialized member. In every entry the getter and setter use
        /// Unsafe.As, which reinterprets the object as the DTO without a type check, so they rely
        /// on the serializer passing only CustomerPaymentAccountDto instances. The null-forgiving
        /// `value!` in each setter only silences nullable warnings and does not change the value.
        /// IgnoreCondition and NumberHandling are left null, so the options' own defaults decide
        /// whether a member is skipped and how numbers are read. JsonPropertyName is null, so no
        /// attribute-given name overrides PropertyName.
        /// </summary>
        private static JsonPropertyInfo[] CustomerPaymentAccountDtoPropInit(JsonSerializerOptions options)
        {
            // The array order fixes each member's index: Id 0, EntityId 1, PaymentMethodId 2, Name
            // 3, AccountNumberMasked 4, AccountNumber 5, RoutingNumber 6, IsDefault 7,
            // ExpirationDate 8, PaymentMethod 9, CcFeeApplies 10. The nullability flags set after
            // the array is built refer to these positions. Inserting or reordering an entry
            // therefore means updating those index lookups, and keeping the serialize handler's
            // write order in step. Each AttributeProviderFactory looks up the matching public or
            // non-public instance property by name, exact type and no index parameters. It runs
            // only when attributes are requested, not while the array is built.
            var properties = new JsonPropertyInfo[]
            {
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<int>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).Id,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).Id = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "Id",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.Id), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<int>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).EntityId,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).EntityId = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "EntityId",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.EntityId), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<int>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).PaymentMethodId,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).PaymentMethodId = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "PaymentMethodId",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.PaymentMethodId), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).Name,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).Name = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "Name",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.Name), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).AccountNumberMasked,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).AccountNumberMasked = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "AccountNumberMasked",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.AccountNumberMasked), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).AccountNumber,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).AccountNumber = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "AccountNumber",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.AccountNumber), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).RoutingNumber,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).RoutingNumber = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "RoutingNumber",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.RoutingNumber), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<bool>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).IsDefault,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).IsDefault = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "IsDefault",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.IsDefault), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<global::System.DateOnly>
                    {
                        // ExpirationDate is a DateOnly struct, so it can never hold null. Its text
                        // form comes from whatever converter the options resolve for DateOnly,
                        // because Converter is left null here.
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).ExpirationDate,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).ExpirationDate = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "ExpirationDate",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.ExpirationDate), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Payments.PaymentMethodDto>
                    {
                        // PaymentMethod is the only member typed as another DTO, and it sits at
                        // index 9. This is the entry the nullability flags below mark as
                        // non-nullable. Its nested object is read and written with the
                        // PaymentMethodDto metadata that the options resolve.
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).PaymentMethod,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).PaymentMethod = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "PaymentMethod",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.PaymentMethod), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Payments.PaymentMethodDto), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo(options,
                    new JsonPropertyInfoValues<bool>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto),
                        Converter = null,
                        Getter = static obj => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).CcFeeApplies,
                        Setter = static (obj, value) => global::System.Runtime.CompilerServices.Unsafe.As<global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto>(obj).CcFeeApplies = value!,
                        IgnoreCondition = default(JsonIgnoreCondition?),
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default(JsonNumberHandling?),
                        PropertyName = "CcFeeApplies",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto).GetProperty(nameof(global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto.CcFeeApplies), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    }),
            };
            // Marks PaymentMethod, index 9, as not nullable when read from the DTO. When the
            // options enable RespectNullableAnnotations, serializing a DTO whose PaymentMethod is
            // null then fails instead of writing null. The string members are declared string? and
            // keep their default nullability.
            properties[9].IsGetNullable = false;
            // The matching rule for reading JSON: with RespectNullableAnnotations on, a JSON null
            // for PaymentMethod is rejected instead of being stored in the DTO. Both flags must
            // name the same index, or the two directions would treat the member differently.
            properties[9].IsSetNullable = false;
            // The caller receives the finished array with the index 9 flags already applied.
            // Nothing else here keeps a reference to it.
            return properties;
        }

        /// <summary>
        /// Writes a CustomerPaymentAccountDto directly to the writer with typed calls, without
        /// going through the property array. The JSON names come from the context's PropName_
        /// fields rather than from the PropertyName values above, so renaming a member means
        /// keeping both places in step. The members are written in the same order as the metadata
        /// array. For example, an account with Id 5 and IsDefault true produces an object whose
        /// first member holds 5 and whose eighth member holds true.
        /// </summary>
        private void CustomerPaymentAccountDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Entities.CustomerPaymentAccountDto? value)
        {
            // A null DTO becomes a JSON null literal rather than an empty object. This lets the
            // handler be called for nullable references, such as a list element or a property
            // value, without a separate check by the caller.
            if (value == null)
            {
                // Writes the null token in the current position. If the caller already wrote a
                // property name, that name now gets null as its value.
                writer.WriteNullValue();
                // Returns before WriteStartObject, so no unbalanced object is left open on the
                // writer.
                return;
            }

            // Every write below until WriteEndObject goes inside this one object. The matching end
            // call must run on every path that reaches here.
            writer.WriteStartObject();
            // Id, EntityId and PaymentMethodId are ints written as JSON numbers. The options'
            // number handling is not applied on this path; for example, an Id of 12 is written as
            // 12, never as "12".
            writer.WriteNumber(PropName_id, value.Id);
            // Written right after Id; the order matches the metadata array's indexes 0 to 2.
            writer.WriteNumber(PropName_entityId, value.EntityId);
            // The payment method's numeric id is written in addition to the nested PaymentMethod
            // object further down, so both appear in the output.
            writer.WriteNumber(PropName_paymentMethodId, value.PaymentMethodId);
            // Name is string?; Utf8JsonWriter.WriteString writes a JSON null for a null string
            // rather than omitting the member.
            writer.WriteString(PropName_name, value.Name);
            // Written exactly as stored on the DTO; this handler applies no masking or formatting
            // of its own.
            writer.WriteString(PropName_accountNumberMasked, value.AccountNumberMasked);
            // Written exactly as stored, next to the masked form; this handler does not choose
            // between the two.
            writer.WriteString(PropName_accountNumber, value.AccountNumber);
            // Follows the same string rule as Name: a null value still produces the member, with a
            // JSON null.
            writer.WriteString(PropName_routingNumber, value.RoutingNumber);
            // IsDefault is written as a JSON true or false literal.
            writer.WriteBoolean(PropName_isDefault, value.IsDefault);
            // The property name has to be written on its own here, because the value that follows
            // is produced by a separate serializer call that writes only a value.
            writer.WritePropertyName(PropName_expirationDate);
            // Delegates the DateOnly value to the context's DateOnly type metadata. The converter
            // behind that metadata decides the text form, and it writes at the writer's current
            // position, straight after the name.
            JsonSerializer.Serialize(writer, value.ExpirationDate, DateOnly);
            // Names the nested object before the handler call below fills in its value. Without
            // this line the nested object would be emitted with no property name and the JSON
            // would be invalid.
            writer.WritePropertyName(PropName_paymentMethod);
            // Writes the nested PaymentMethodDto inline into the same writer, using the context's
            // own handler for that type. It nests inside this object instead of starting a
            // separate document.
            PaymentMethodDtoSerializeHandler(writer, value.PaymentMethod);
            // CcFeeApplies is the last member, matching index 10 of the metadata array.
            writer.WriteBoolean(PropName_ccFeeApplies, value.CcFeeApplies);
            // Closes the object opened by WriteStartObject, leaving the writer positioned for
            // whatever the caller writes next.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Exposes the typed metadata for EntityAddressDto, so callers can pass it straight to
        /// JsonSerializer methods without a runtime type lookup.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto> EntityAddressDto
        {
            // On first access, asks the context's Options for the EntityAddressDto metadata, casts
            // it to the typed form and stores it in _EntityAddressDto. Later reads return the
            // stored value. The ??= assignment takes no lock, so concurrent first reads can each
            // call GetTypeInfo before the field is set.
            get => _EntityAddressDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto));
        }
    }
}
