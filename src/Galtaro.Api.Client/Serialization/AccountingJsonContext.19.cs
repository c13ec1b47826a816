/*
 * Turns accounting payment and vendor objects into JSON as part of a shared serializer context.
 * The payment handler writes each field in a fixed order straight to a Utf8JsonWriter. Nested
 * values go to other handlers or type metadata kept in the same context: the batch, the detail
 * list and the nullable transaction date. The vendor type info is built from the options once and
 * then cached. When building it, a converter registered in the options takes priority over the
 * metadata built here.
 */
#pragma warning disable CS0162
#pragma warning disable CS8618
#pragma warning disable CS8714
#nullable enable annotations
#nullable disable warnings

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    public partial class AccountingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private void QbPaymentDtoSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Accounting.QuickBooks.QbPaymentDto value)
        {
            // A null payment is written as a JSON null literal rather than an empty object.
            // Callers writing it as a nested property therefore still get a valid value.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Properties appear in exactly this order. Each name comes from a PropName_ field
            // shared across the context, and string values that are null are written as JSON null.
            writer.WriteNumber(PropName_companyId, value.CompanyId);
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_accountsReceivable, value.AccountsReceivable);
            writer.WriteString(PropName_parentName, value.ParentName);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_fileAs, value.FileAs);
            writer.WriteString(PropName_customerAccountingId, value.CustomerAccountingId);
            // Only the name is written here. The value is passed to the NullableDateTime type
            // info, so a missing date and the date format follow that metadata.
            writer.WritePropertyName(PropName_transactionDate);
            JsonSerializer.Serialize(writer, value.TransactionDate, NullableDateTime);
            writer.WriteString(PropName_reference, value.Reference);
            writer.WriteString(PropName_paymentMethodName, value.PaymentMethodName);
            writer.WriteString(PropName_paymentMethodAccountingId, value.PaymentMethodAccountingId);
            writer.WriteString(PropName_paymentMethodType, value.PaymentMethodType);
            writer.WriteString(PropName_memo, value.Memo);
            writer.WriteString(PropName_depositToAccountFullName, value.DepositToAccountFullName);
            writer.WriteString(PropName_depositToAccountId, value.DepositToAccountId);
            writer.WriteNumber(PropName_ccFee, value.CcFee);
            writer.WriteString(PropName_ccFeeAccountingId, value.CcFeeAccountingId);
            writer.WriteString(PropName_ccFeeAccount, value.CcFeeAccount);
            writer.WriteString(PropName_paymentAccountingId, value.PaymentAccountingId);
            writer.WriteNumber(PropName_customerId, value.CustomerId);
            writer.WriteString(PropName_problem, value.Problem);
            writer.WriteNumber(PropName_total, value.Total);
            // The nested batch handler writes only a value, so the property name must be written
            // first or the JSON would be malformed.
            writer.WritePropertyName(PropName_batch);
            this.QbBatchDtoSerializeHandler(writer, value.Batch);
            // The details list is handed to its own list handler, which writes the array for the
            // payment's detail lines.
            writer.WritePropertyName(PropName_details);
            this.ListQbPaymentDetailSerializeHandler(writer, value.Details);
            writer.WriteString(PropName_customerFullName, value.CustomerFullName);
            writer.WriteEndObject();
        }

        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto> QbVendorDto
        {
            // The first read asks the options for the type info and stores it in the backing
            // field. Later reads return the stored instance without another lookup.
            get => this._QbVendorDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto>)this.Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto));
        }

        private JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto> Create_QbVendorDto(JsonSerializerOptions options)
        {
            // If the options hold a converter for this vendor type, its type info is used as is
            // and none of the metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto>
                {
                    // Deserialization uses the parameterless constructor. Property metadata is
                    // only produced when the initializer is invoked, through QbVendorDtoPropInit
                    // with these options.
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => QbVendorDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooks.QbVendorDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = QbVendorDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Both paths mark this context as the type info's source before returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
