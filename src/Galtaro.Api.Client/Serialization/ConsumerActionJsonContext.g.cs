#nullable disable annotations

#region <using directives>

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.ConsumerActions.Models;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Data.Dto.Geography;

#endregion

namespace Galtaro.Api.Client.Serialization
{
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(EntityAddressDto))]
    [JsonSerializable(typeof(List<EntityContactDto>))]
    [JsonSerializable(typeof(EntityContactDto))]
    [JsonSerializable(typeof(OptInModelDto))]
    [JsonSerializable(typeof(OptInDetailDto))]
    [JsonSerializable(typeof(OptInCompanyDto))]
    [JsonSerializable(typeof(OptInUpdateRequestDto))]
    [JsonSerializable(typeof(OptInContactUpdateDto))]
    [JsonSerializable(typeof(ManageAccountsOnFileModelDto))]
    [JsonSerializable(typeof(ConsumerAccountOnFileDto))]
    [JsonSerializable(typeof(ManageAccountsAddCardRequestDto))]
    [JsonSerializable(typeof(ManageAccountsUpdateCardRequestDto))]
    [JsonSerializable(typeof(ManageAccountsAccountRequestDto))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class ConsumerActionJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static readonly JsonSerializerOptions s_defaultOptions = new()
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            WriteIndented = false,
        };

        /// <summary>
        /// The default <see cref="JsonSerializerContext"/> associated with a default <see cref="JsonSerializerOptions"/> instance.
        /// </summary>
        public static ConsumerActionJsonContext Default { get; } = new ConsumerActionJsonContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// The source-generated options associated with this context.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Initializes a new instance of <see cref="ConsumerActionJsonContext"/>.
        /// </summary>
        public ConsumerActionJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="ConsumerActionJsonContext"/> with the provided options.
        /// </summary>
        public ConsumerActionJsonContext(JsonSerializerOptions options) : base(options)
        {
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                if (converter == null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <inheritdoc/>
        [UnconditionalSuppressMessage("AotAnalysis", "IL3051:'JsonSerializerContext.GetTypeInfo(Type)' method is obsolete", Justification = "'GetTypeInfo' is in maintenance mode; it no longer represents the source-generated metadata.")]
        public override JsonTypeInfo GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo!;
        }

        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(double))
            {
                return Create_Double(options);
            }

            if (type == typeof(double?))
            {
                return Create_NullableDouble(options);
            }

            if (type == typeof(IReadOnlyList<OptInContactUpdateDto>))
            {
                return Create_IReadOnlyListOptInContactUpdateDto(options);
            }

            if (type == typeof(IReadOnlyList<OptInDetailDto>))
            {
                return Create_IReadOnlyListOptInDetailDto(options);
            }

            if (type == typeof(IReadOnlyList<int>))
            {
                return Create_IReadOnlyListInt32(options);
            }

            if (type == typeof(List<ConsumerAccountOnFileDto>))
            {
                return Create_ListConsumerAccountOnFileDto(options);
            }

            if (type == typeof(List<EntityContactDto>))
            {
                return Create_ListEntityContactDto(options);
            }

            if (type == typeof(ConsumerAccountOnFileDto))
            {
                return Create_ConsumerAccountOnFileDto(options);
            }

            if (type == typeof(ManageAccountsAccountRequestDto))
            {
                return Create_ManageAccountsAccountRequestDto(options);
            }

            if (type == typeof(ManageAccountsAddCardRequestDto))
            {
                return Create_ManageAccountsAddCardRequestDto(options);
            }

            if (type == typeof(ManageAccountsOnFileModelDto))
            {
                return Create_ManageAccountsOnFileModelDto(options);
            }

            if (type == typeof(ManageAccountsUpdateCardRequestDto))
            {
                return Create_ManageAccountsUpdateCardRequestDto(options);
            }

            if (type == typeof(OptInCompanyDto))
            {
                return Create_OptInCompanyDto(options);
            }

            if (type == typeof(OptInContactUpdateDto))
            {
                return Create_OptInContactUpdateDto(options);
            }

            if (type == typeof(OptInDetailDto))
            {
                return Create_OptInDetailDto(options);
            }

            if (type == typeof(OptInModelDto))
            {
                return Create_OptInModelDto(options);
            }

            if (type == typeof(OptInUpdateRequestDto))
            {
                return Create_OptInUpdateRequestDto(options);
            }

            if (type == typeof(EntityAddressDto))
            {
                return Create_EntityAddressDto(options);
            }

            if (type == typeof(EntityContactDto))
            {
                return Create_EntityContactDto(options);
            }

            if (type == typeof(ContactMediumEnum))
            {
                return Create_ContactMediumEnum(options);
            }

            if (type == typeof(OptInStatusEnum))
            {
                return Create_OptInStatusEnum(options);
            }

            if (type == typeof(GeocodePrecisionEnum))
            {
                return Create_GeocodePrecisionEnum(options);
            }

            if (type == typeof(GeocodePrecisionEnum?))
            {
                return Create_NullableGeocodePrecisionEnum(options);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(string))
            {
                return Create_String(options);
            }

            return null;
        }

        private JsonTypeInfo<string>? Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static readonly JsonEncodedText PropName_id = JsonEncodedText.Encode("id");
        private static readonly JsonEncodedText PropName_nameOnCard = JsonEncodedText.Encode("nameOnCard");
        private static readonly JsonEncodedText PropName_accountNumberMasked = JsonEncodedText.Encode("accountNumberMasked");
        private static readonly JsonEncodedText PropName_paymentMethodName = JsonEncodedText.Encode("paymentMethodName");
        private static readonly JsonEncodedText PropName_isCreditCard = JsonEncodedText.Encode("isCreditCard");
        private static readonly JsonEncodedText PropName_expirationMonth = JsonEncodedText.Encode("expirationMonth");
        private static readonly JsonEncodedText PropName_expirationYear = JsonEncodedText.Encode("expirationYear");
        private static readonly JsonEncodedText PropName_isDefault = JsonEncodedText.Encode("isDefault");
        private static readonly JsonEncodedText PropName_isUsedByAutoPay = JsonEncodedText.Encode("isUsedByAutoPay");
        private static readonly JsonEncodedText PropName_entityId = JsonEncodedText.Encode("entityId");
        private static readonly JsonEncodedText PropName_customerPaymentAccountId = JsonEncodedText.Encode("customerPaymentAccountId");
        private static readonly JsonEncodedText PropName_cardNumber = JsonEncodedText.Encode("cardNumber");
        private static readonly JsonEncodedText PropName_month = JsonEncodedText.Encode("month");
        private static readonly JsonEncodedText PropName_year = JsonEncodedText.Encode("year");
        private static readonly JsonEncodedText PropName_makeDefault = JsonEncodedText.Encode("makeDefault");
        private static readonly JsonEncodedText PropName_consumerName = JsonEncodedText.Encode("consumerName");
        private static readonly JsonEncodedText PropName_companyName = JsonEncodedText.Encode("companyName");
        private static readonly JsonEncodedText PropName_accounts = JsonEncodedText.Encode("accounts");
        private static readonly JsonEncodedText PropName_name = JsonEncodedText.Encode("name");
        private static readonly JsonEncodedText PropName_address = JsonEncodedText.Encode("address");
        private static readonly JsonEncodedText PropName_phone = JsonEncodedText.Encode("phone");
        private static readonly JsonEncodedText PropName_email = JsonEncodedText.Encode("email");
        private static readonly JsonEncodedText PropName_logoDataUri = JsonEncodedText.Encode("logoDataUri");
        private static readonly JsonEncodedText PropName_contactId = JsonEncodedText.Encode("contactId");
        private static readonly JsonEncodedText PropName_optInStatusId = JsonEncodedText.Encode("optInStatusId");
        private static readonly JsonEncodedText PropName_contact = JsonEncodedText.Encode("contact");
        private static readonly JsonEncodedText PropName_contactType = JsonEncodedText.Encode("contactType");
        private static readonly JsonEncodedText PropName_contactMediumEnum = JsonEncodedText.Encode("contactMediumEnum");
        private static readonly JsonEncodedText PropName_notes = JsonEncodedText.Encode("notes");
        private static readonly JsonEncodedText PropName_optInStatusEnum = JsonEncodedText.Encode("optInStatusEnum");
        private static readonly JsonEncodedText PropName_contacts = JsonEncodedText.Encode("contacts");
        private static readonly JsonEncodedText PropName_company = JsonEncodedText.Encode("company");
        private static readonly JsonEncodedText PropName_addressTypeId = JsonEncodedText.Encode("addressTypeId");
        private static readonly JsonEncodedText PropName_street = JsonEncodedText.Encode("street");
        private static readonly JsonEncodedText PropName_subStreet = JsonEncodedText.Encode("subStreet");
        private static readonly JsonEncodedText PropName_city = JsonEncodedText.Encode("city");
        private static readonly JsonEncodedText PropName_state = JsonEncodedText.Encode("state");
        private static readonly JsonEncodedText PropName_postalCode = JsonEncodedText.Encode("postalCode");
        private static readonly JsonEncodedText PropName_postalCodeExtension = JsonEncodedText.Encode("postalCodeExtension");
        private static readonly JsonEncodedText PropName_latitude = JsonEncodedText.Encode("latitude");
        private static readonly JsonEncodedText PropName_longitude = JsonEncodedText.Encode("longitude");
        private static readonly JsonEncodedText PropName_isGeocoded = JsonEncodedText.Encode("isGeocoded");
        private static readonly JsonEncodedText PropName_isNormalized = JsonEncodedText.Encode("isNormalized");
        private static readonly JsonEncodedText PropName_isManualEntry = JsonEncodedText.Encode("isManualEntry");
        private static readonly JsonEncodedText PropName_country = JsonEncodedText.Encode("country");
        private static readonly JsonEncodedText PropName_geocodePrecision = JsonEncodedText.Encode("geocodePrecision");
        private static readonly JsonEncodedText PropName_county = JsonEncodedText.Encode("county");
        private static readonly JsonEncodedText PropName_contactTypeId = JsonEncodedText.Encode("contactTypeId");
        private static readonly JsonEncodedText PropName_contactMediumId = JsonEncodedText.Encode("contactMediumId");
        private static readonly JsonEncodedText PropName_assignedTagIds = JsonEncodedText.Encode("assignedTagIds");
    }
}
