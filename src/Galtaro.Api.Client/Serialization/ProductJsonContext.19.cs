/*
 * Supplies System.Text.Json with property metadata for AdvancedMaintenanceSearchRowDto, so the row
 * type can be read and written without reflecting over its members. A single static method builds
 * one JsonPropertyInfoValues<T> per property and binds each to the supplied options through
 * JsonMetadataServices.CreatePropertyInfo. It returns the nineteen results in a fixed-order array.
 * Values move in and out through static getter and setter lambdas that cast the object to the row
 * type, and reflection is only reached through the per-property attribute factories. Warnings are
 * suppressed here and restored after the namespace, so the suppression covers only this part of
 * the partial class.
 */
#pragma warning disable
using global::System;
using global::System.Buffers;
using global::System.Buffers.Binary;
using global::System.Collections;
using global::System.Collections.Immutable;
using global::System.Collections.Generic;
using global::System.Drawing;
using global::System.Globalization;
using global::System.IO;
using global::System.IO.Pipelines;
using global::System.Net.Http.Headers;
using global::System.Runtime.CompilerServices;
using global::System.Text.Encodings.Web;
using global::System.Text.Json;
using global::System.Text.Json.Nodes;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Metadata;
using global::System.Threading;
using global::System.Threading.Tasks;
using global::Galtaro.Data.Dto.Entities.Search;
using global::Galtaro.Data.Dto.Orders;
using global::Galtaro.Data.Dto.Products;
using global::Galtaro.Data.Dto.Products.Search;
namespace Galtaro.Api.Client.Serialization
{
    public partial class ProductJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds a fresh array on every call, and each entry is tied to the options instance
        /// passed in. Converters, naming policy, ignore and number handling all come from those
        /// options, because every entry below leaves those slots null. Reusing the array with a
        /// different options instance would therefore apply the wrong settings.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] AdvancedMaintenanceSearchRowDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length of 19 must match the number of slots filled below. A slot left empty
            // stays null in the returned array. The index order is the order in which properties
            // are written to JSON, from OrderId at 0 to IsInactive at 18.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[19];
            // OrderId is a non-nullable int. If it is absent from the JSON on read, the setter is
            // never called and the property keeps whatever the row object already held.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // These three flags tell the serializer it is handling a public, non-virtual
                // property rather than a field. Every entry in this method sets the same three
                // values.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).OrderId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).OrderId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("OrderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Converter is null, so CreatePropertyInfo resolves the int converter from the
            // options. NumberHandling is also null, so the options decide whether a quoted value
            // such as "42" is accepted. Under the library's default strict handling only a bare 42
            // reads back.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // OrderDate is a non-nullable DateOnly. The default DateOnly converter writes and
            // reads it as an ISO "yyyy-MM-dd" string, and a JSON null cannot be assigned to it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                // The getter and setter lambdas are static and cast the incoming object to the row
                // type. They must only ever receive AdvancedMaintenanceSearchRowDto instances, or
                // the cast throws InvalidCastException.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).OrderDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).OrderDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("OrderDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), null)
            };

            // If OrderDate is missing from the incoming JSON, it keeps the value the object was
            // constructed with. For a plain DateOnly that is DateOnly.MinValue unless the row type
            // initialises it otherwise.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.DateOnly>(options, info1);

            // InstalledDate is a Nullable<DateOnly>. A JSON null reads as no value, and a row
            // without a date writes null unless the options' ignore condition skips nulls.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.DateOnly>>
            {
                // IgnoreCondition is null here, so the options-level DefaultIgnoreCondition
                // decides whether an empty InstalledDate is omitted or written as null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).InstalledDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).InstalledDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InstalledDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("InstalledDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateOnly>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // The nullable wrapper makes the converter accept either a "yyyy-MM-dd" string or a
            // JSON null, but nothing else.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::System.DateOnly>>(options, info2);

            // ProductId is a plain int, just like OrderId at index 0. It is resolved through the
            // same int converter from the options.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // PropertyName holds the member name itself. JsonPropertyName is null, so the JSON
                // key is that name passed through the options' naming policy. With a camel-case
                // policy, for example, ProductId becomes "productId".
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ProductId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };

            // An int outside the Int32 range in the JSON, such as 3000000000, fails the read with
            // a JsonException rather than wrapping around.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // Sku is typed as string. Unlike CustomerFileAs, it does not have its nullability
            // flags cleared afterwards, so a JSON null is accepted and assigned as null.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The AttributeProviderFactory is a lambda and only runs when attributes are
                // requested. It looks up the property by name, exact return type and an empty
                // index-parameter list. If the property's type changes without this entry
                // changing, the lookup returns null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).Sku,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).Sku = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Sku",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("Sku", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // When Sku is null, the string converter writes a JSON null, unless the options'
            // ignore condition drops null values.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

            // ProductDescription is handled the same way as Sku. It is a string whose nullability
            // is left at the default, so null is read and written without error.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The BindingFlags include NonPublic as well as Public, so the attribute lookup
                // still finds the property even though IsPublic already states that it is public.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ProductDescription,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ProductDescription = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductDescription",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("ProductDescription", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Stored at index 5. The property always follows Sku and precedes SerialNumber in the
            // written output.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // SerialNumber is another string left at default nullability. It can round-trip as
            // null or as any JSON string.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // HasJsonInclude is false and IsExtensionData is false. This is an ordinary public
                // property, not a bucket for unmatched JSON keys.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).SerialNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).SerialNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SerialNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("SerialNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Index 6 completes the product-related group of properties before the customer fields
            // begin.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // CustomerEntityId is a non-nullable int. A JSON null for it fails the read, because
            // int cannot hold null.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // DeclaringType is the row type in every entry. This means every property here is
                // declared on AdvancedMaintenanceSearchRowDto and is read from it.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerEntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerEntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerEntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerEntityId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Resolved through the same options-supplied int converter as OrderId and ProductId.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            // CustomerFileAs is a string, and it is one of three properties whose nullability
            // flags are cleared right after creation.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter returns the string as stored. Whether it may be null is decided only
                // by the flags set below, not by anything in this values object.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerFileAs,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerFileAs = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerFileAs",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerFileAs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // The created JsonPropertyInfo is mutated in place after creation, so the nullability
            // flags below apply to this exact array slot.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            // IsGetNullable false marks the getter as never returning null. When the options
            // enable RespectNullableAnnotations, writing a row whose CustomerFileAs is null
            // throws. Otherwise the flag has no effect.
            properties[8].IsGetNullable = false;
            // IsSetNullable false is the read-side counterpart. With RespectNullableAnnotations
            // on, a JSON null for CustomerFileAs is rejected instead of being assigned.
            properties[8].IsSetNullable = false;

            // CustomerAddresses is an IReadOnlyList of AdvancedEntityAddressDto. Each element is
            // serialized with that element type's own metadata, resolved through the options.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>>
            {
                // Because the declared type is an interface, reading does not fill an existing
                // list. The serializer builds a new list and assigns it through this setter. An
                // empty JSON array yields an empty list, not null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerAddresses,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerAddresses = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerAddresses",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerAddresses", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // The element converter comes from the options. Any element type without registered
            // metadata fails when the list is first serialized or deserialized.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.Search.AdvancedEntityAddressDto>>(options, info9);
            // Same rule as for CustomerFileAs. With RespectNullableAnnotations enabled, a null
            // address list on a row throws when written.
            properties[9].IsGetNullable = false;
            // With RespectNullableAnnotations enabled, a JSON null for CustomerAddresses is
            // rejected on read, so a reader must supply [] for a customer with no addresses.
            properties[9].IsSetNullable = false;

            // CustomerTerritory is a string left at default nullability. A null territory reads
            // and writes as JSON null.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // NumberHandling is irrelevant for a string property and is left null like the
                // rest.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerTerritory,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerTerritory = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerTerritory",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerTerritory", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Stored at index 10, between the address list and CustomerCounty.
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info10);

            // CustomerCounty follows the same rules as CustomerTerritory: it is a string with
            // default nullability.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerCounty,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerCounty = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerCounty",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerCounty", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Index 11. Nulls pass through unchanged in both directions unless the options skip
            // null values when writing.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info11);

            // CustomerTagIds is an IReadOnlyList<int>. Each tag is read with the int converter, so
            // a JSON array such as [3, 7] becomes a two-element list.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<int>>
            {
                // On read, the list is created anew and passed to this setter in a single
                // assignment after the whole array has been parsed.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerTagIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).CustomerTagIds = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CustomerTagIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("CustomerTagIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.IReadOnlyList<int>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Elements follow the options' number handling. Under strict handling, an array such
            // as ["3"] fails instead of producing 3.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<int>>(options, info12);
            // With RespectNullableAnnotations enabled, a row whose CustomerTagIds is null throws
            // when serialized. A customer without tags needs an empty list.
            properties[12].IsGetNullable = false;
            // With RespectNullableAnnotations enabled, JSON null for CustomerTagIds is rejected on
            // read. An empty array is still accepted.
            properties[12].IsSetNullable = false;

            // MaintenanceId is a Nullable<int>, so a row can carry no maintenance record. A JSON
            // null reads as no value.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                // The Nullable<int> type argument must match the property's declared type. The
                // attribute lookup below also uses this same type to find the property.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).MaintenanceId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).MaintenanceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MaintenanceId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("MaintenanceId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Reads accept a number or null. Writes produce null when there is no value, unless
            // the options' ignore condition omits it.
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info13);

            // ServiceSku is a string with default nullability, so it can be null when there is no
            // service record.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // As with every entry here, Converter is left null. Any custom string converter
                // registered in the options applies to this property too.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ServiceSku,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ServiceSku = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ServiceSku",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("ServiceSku", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Stored at index 14, the first of the service-related fields that follow
            // MaintenanceId.
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info14);

            // ServiceDescription is also a string with default nullability, read and written
            // exactly like ServiceSku.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // JsonPropertyName stays null, so the JSON key is ServiceDescription after the
                // options' naming policy is applied.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ServiceDescription,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ServiceDescription = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ServiceDescription",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("ServiceDescription", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Stored at index 15. Nulls round-trip as JSON null.
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info15);

            // ScheduleMonths is a Nullable<int>. The int converter treats it purely as a number
            // and attaches no meaning to the count of months.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                // The getter hands back the nullable value unchanged. An empty value is written as
                // null or skipped, depending on the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ScheduleMonths,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).ScheduleMonths = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ScheduleMonths",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("ScheduleMonths", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Under the options' number handling, a quoted value such as "12" is accepted only if
            // reading numbers from strings is enabled.
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<int>>(options, info16);

            // NextServiceDate is a Nullable<DateOnly> and uses the same "yyyy-MM-dd" string form
            // as OrderDate, with null meaning no value.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.DateOnly>>
            {
                // IsVirtual false matters because the cast in the getter and setter targets the
                // declaring row type directly.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).NextServiceDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).NextServiceDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextServiceDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("NextServiceDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateOnly>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // A malformed date string for NextServiceDate fails the whole read with a
            // JsonException rather than leaving the field empty.
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::System.DateOnly>>(options, info17);

            // IsInactive is a non-nullable bool. Only the JSON literals true and false are
            // accepted; neither a quoted "true" nor the number 1 is read.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                // If IsInactive is missing from the JSON, it keeps the object's existing value,
                // which is false for a bool unless the row type sets it otherwise.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).IsInactive,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto)obj).IsInactive = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsInactive",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.Search.AdvancedMaintenanceSearchRowDto).GetProperty("IsInactive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };

            // This fills the last slot, index 18, so all 19 entries in the array are now set
            // before it is returned.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info18);

            // Every slot now holds a property bound to the supplied options. The serializer walks
            // this array in index order when writing a row.
            return properties;
        }
    }
}
#pragma warning restore
