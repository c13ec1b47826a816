/*
 * Builds the System.Text.Json metadata that AccountingJsonContext uses to read and write
 * QuickBooksDesktopSnapshotInfoDto. Create_QuickBooksDesktopSnapshotInfoDto first lets a converter
 * found through the options take over. Otherwise it builds object metadata that deserializes
 * through the DTO's eight-argument constructor, fills its property list lazily from
 * QuickBooksDesktopSnapshotInfoDtoPropInit, and serializes through
 * QuickBooksDesktopSnapshotInfoDtoSerializeHandler. Three orders must stay aligned: the
 * constructor argument indexes, the properties array slots and the handler's write sequence. All
 * three run CompanyId, HasSnapshot, CompanyName, CompanyFilePath, ReadAtUtc, Counts,
 * BoundCompanyName, BoundCompanyFilePath.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Serialization;

public partial class AccountingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns the type metadata for the DTO from one of two paths. The OriginatingResolver stamp
    /// at the end is applied on both paths, so the result is always tied to this context.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto> Create_QuickBooksDesktopSnapshotInfoDto(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Left unassigned here because the out parameter of the helper call below always assigns
        // it, whichever branch follows.
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto> jsonTypeInfo;
        // When the helper reports true, its out value is used as it is and none of the object
        // metadata below is built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto>(options, out jsonTypeInfo))
        {
            // ObjectCreator is null, so deserialization can only go through the parameterized
            // constructor. args[0] through args[7] are cast in property order, and a type mismatch
            // in any slot would throw InvalidCastException during construction. The constructor
            // attribute lookup asks reflection for an exact parameter type list and suppresses
            // null, so a change to the constructor signature has to be mirrored in that type
            // array.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto(((int)args[0]), ((bool)args[1]), ((string)args[2]), ((string)args[3]), ((global::System.Nullable<global::System.DateTime>)args[4]), ((global::System.Collections.Generic.IReadOnlyDictionary<AccountingListKindEnum, int>)args[5]), ((string)args[6]), ((string)args[7])),
                PropertyMetadataInitializer = _ => QuickBooksDesktopSnapshotInfoDtoPropInit(options),
                ConstructorParameterMetadataInitializer = QuickBooksDesktopSnapshotInfoDtoCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(int), typeof(bool), typeof(string), typeof(string), typeof(global::System.Nullable<global::System.DateTime>), typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum, int>), typeof(string), typeof(string)}, null)!,
                SerializeHandler = QuickBooksDesktopSnapshotInfoDtoSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };
            // Combines the options and the values above into the final JsonTypeInfo. The property
            // initializer captured in objectInfo is not run here; it runs later, when the property
            // list is first needed.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto>(options, objectInfo);
            // Null means the type sets no number handling of its own, so the NumberHandling
            // setting on the options applies.
            jsonTypeInfo.NumberHandling = null;
        }

        // Records this context as the resolver that produced the metadata.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Builds the eight property descriptors for the DTO. The method is static, so it takes
    /// everything it needs from the options argument. Each Getter casts the boxed object back to
    /// the DTO, and each Setter goes through a matching __set_QuickBooksDesktopSnapshotInfoDto_
    /// helper rather than assigning the property directly.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] QuickBooksDesktopSnapshotInfoDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The length of 8 must match the number of slots filled below. A null slot would be left
        // behind if a block were removed without shrinking the array.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
        // Converter is null, so the converter for the property's type comes from the options.
        // JsonPropertyName is null, so the JSON name is PropertyName after any naming policy on
        // the options.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).CompanyId,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_CompanyId((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CompanyId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("CompanyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
        };

        // Slot 0 lines up with args[0] in the constructor delegate. That shared index is how a
        // JSON value reaches the constructor parameter.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
        // Same pattern for a bool property; IgnoreCondition is null, so ignore behaviour follows
        // the options.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).HasSnapshot,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_HasSnapshot((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "HasSnapshot",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("HasSnapshot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
        };

        // Slot 1 matches args[1].
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);
        // String property. Its IsGetNullable and IsSetNullable flags are left at their defaults,
        // unlike Counts below.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info2 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).CompanyName,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_CompanyName((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CompanyName",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("CompanyName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
        };

        // Slot 2 matches args[2].
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        // Second string property, again with default nullability flags.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info3 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).CompanyFilePath,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_CompanyFilePath((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CompanyFilePath",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("CompanyFilePath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
        };

        // Slot 3 matches args[3].
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
        // Nullable DateTime. The options' converter handles the DateTime text, and a missing value
        // serializes as JSON null.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>> info4 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).ReadAtUtc,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_ReadAtUtc((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ReadAtUtc",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("ReadAtUtc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
        };

        // Slot 4 matches args[4].
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Nullable<global::System.DateTime>>(options, info4);
        // Dictionary keyed by AccountingListKindEnum. In JSON each key becomes an object property
        // name, so the key converter for that enum decides how the names are written and parsed.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyDictionary<global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum, int>> info5 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).Counts,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_Counts((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Counts",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("Counts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.IReadOnlyDictionary<global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum, int>), global::System.Type.EmptyTypes, null),
        };

        // Slot 5 matches args[5].
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyDictionary<global::Galtaro.Data.Dto.Accounting.AccountingListKindEnum, int>>(options, info5);
        // Counts is the only property in this method marked non-nullable. With
        // RespectNullableAnnotations enabled on the options, writing a DTO whose Counts is null
        // throws instead of emitting null.
        properties[5].IsGetNullable = false;
        // The same rule applies on read: a JSON null for Counts is rejected when the options
        // respect nullable annotations.
        properties[5].IsSetNullable = false;
        // String property paired with CompanyName, following the same default-nullability pattern.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info6 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).BoundCompanyName,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_BoundCompanyName((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "BoundCompanyName",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("BoundCompanyName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
        };

        // Slot 6 matches args[6].
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
        // Last string property, the counterpart of CompanyFilePath.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info7 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj).BoundCompanyFilePath,
            Setter = static (obj, value) => __set_QuickBooksDesktopSnapshotInfoDto_BoundCompanyFilePath((global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto)obj, value),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "BoundCompanyFilePath",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto).GetProperty("BoundCompanyFilePath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
        };

        // Slot 7 matches args[7], which completes the array.
        properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
        // The same array instance becomes the type's property list.
        return properties;
    }

    /// <summary>
    /// Writes the DTO straight to the writer in a fixed order, without walking the property
    /// metadata. The names come from the context's PropName_ values, so the naming policy is not
    /// consulted at write time. A null DTO becomes a bare JSON null rather than an empty object.
    /// </summary>
    private void QuickBooksDesktopSnapshotInfoDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Accounting.QuickBooksDesktopSnapshotInfoDto? value)
    {
        // Checked before WriteStartObject so that a null DTO never produces an unclosed object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // The int is written directly as a JSON number.
        writer.WriteNumber(PropName_companyId, value.CompanyId);
        writer.WriteBoolean(PropName_hasSnapshot, value.HasSnapshot);
        // If CompanyName is null, WriteString writes JSON null for the property rather than
        // failing.
        writer.WriteString(PropName_companyName, value.CompanyName);
        writer.WriteString(PropName_companyFilePath, value.CompanyFilePath);
        // The name is written separately because the value goes through the serializer, which
        // writes only a value at the writer's current position.
        writer.WritePropertyName(PropName_readAtUtc);
        // Goes through the nullable DateTime metadata, so null becomes JSON null and any DateTime
        // converter on the options is honoured.
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.ReadAtUtc, NullableDateTime);
        // Same name-then-value split as ReadAtUtc.
        writer.WritePropertyName(PropName_counts);
        // Serializing through the dictionary metadata writes each enum key as a property name and
        // each int as its value. An empty dictionary becomes {}.
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.Counts, IReadOnlyDictionaryAccountingListKindEnumInt32);
        // A null value is written as JSON null, as with the other strings.
        writer.WriteString(PropName_boundCompanyName, value.BoundCompanyName);
        writer.WriteString(PropName_boundCompanyFilePath, value.BoundCompanyFilePath);
        // Closes the object. The eight writes above follow the constructor order, so output read
        // back through this context fills each constructor slot from its own property.
        writer.WriteEndObject();
    }
}
