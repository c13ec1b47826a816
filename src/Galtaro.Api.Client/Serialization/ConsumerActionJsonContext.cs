/*
 * Supplies System.Text.Json serialization metadata for the consumer-action and entity DTOs, so
 * callers can read and write them with camelCase property names and compact output. A caller reads
 * a public property such as Boolean or IReadOnlyListOptInDetailDto, which looks the type up
 * through Options and caches the result in a matching private field. The Create_ methods build
 * metadata for one type from a JsonSerializerOptions, using a converter registered on the options
 * at run time when there is one and the built-in converter otherwise. Serialize handlers write
 * collections straight to a Utf8JsonWriter and pass each element to that element type's handler.
 * Static accessor methods at the end let deserialization call property setters that this class
 * could not reach directly. Compiler warnings are turned off for the whole file and turned back on
 * after the namespace closes.
 */
#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    // Each JsonSerializable attribute adds one root type to this context, so the serializer can be
    // handed that type directly. The IReadOnlyList, enum and primitive types have no attribute of
    // their own and get metadata here because the root types use them as property types. The
    // options attribute applies to everything resolved through the context: CamelCase writes a
    // property such as EntityId as "entityId", and WriteIndented false puts the whole payload on
    // one line. Default generation mode supplies both metadata for the general serializer and
    // direct serialize handlers.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityAddressDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Entities.EntityContactDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsOnFileModelDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAddCardRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsUpdateCardRequestDto))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAccountRequestDto))]
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = global::System.Text.Json.Serialization.JsonSourceGenerationMode.Default, PropertyNamingPolicy = global::System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    public partial class ConsumerActionJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        // Each private JsonTypeInfo field caches the metadata for one type. It stays null until
        // the public property of the same name is first read, and it is never reset after that.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> _Boolean;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> _Double;

        // Matches the double? type that the Latitude and Longitude setters on EntityAddressDto
        // accept.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> _NullableDouble;

        // Matches the Contacts property of OptInUpdateRequestDto, which the
        // __set_OptInUpdateRequestDto_Contacts accessor below writes.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>> _IReadOnlyListOptInContactUpdateDto;

        // Matches the Contacts property of OptInModelDto, which takes a read-only list of
        // OptInDetailDto.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>> _IReadOnlyListOptInDetailDto;

        // Matches the AssignedTagIds property of EntityContactDto, a read-only list of integers.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<int>> _IReadOnlyListInt32;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto>> _ListConsumerAccountOnFileDto;

        // This concrete List type is also registered as a root by its own attribute, so a bare
        // JSON array of contacts can be read or written without a wrapping object.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Entities.EntityContactDto>> _ListEntityContactDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ConsumerAccountOnFileDto> _ConsumerAccountOnFileDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAccountRequestDto> _ManageAccountsAccountRequestDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsAddCardRequestDto> _ManageAccountsAddCardRequestDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsOnFileModelDto> _ManageAccountsOnFileModelDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.ManageAccountsUpdateCardRequestDto> _ManageAccountsUpdateCardRequestDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto> _OptInCompanyDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto> _OptInContactUpdateDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> _OptInDetailDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto> _OptInModelDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto> _OptInUpdateRequestDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityAddressDto> _EntityAddressDto;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityContactDto> _EntityContactDto;

        // Enum metadata is needed because OptInDetailDto exposes ContactMediumEnum and
        // optInStatusEnum properties.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Enums.ContactMediumEnum> _ContactMediumEnum;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum> _OptInStatusEnum;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum> _GeocodePrecisionEnum;

        // The nullable variant is required for the GeocodePrecision setter on EntityAddressDto. A
        // JSON null maps to a missing value, not to the first enum member.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum?> _NullableGeocodePrecisionEnum;

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> _Int32;

        // Shared by every string property in these DTOs, for example Street, City, Contact and
        // Notes.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> _String;

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean
        {
            // The lookup goes through Options.GetTypeInfo and not straight to a Create_ method, so
            // any resolver configured on those options takes part. The cast holds because the
            // lookup is keyed by typeof(bool). There is no lock, so concurrent first reads may
            // each do the lookup, and the field keeps whichever assignment lands last.
            get => _Boolean ?? (_Boolean = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool)));
        }

        // Builds the bool metadata for the given options.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter for bool added to the options at run time takes precedence over the
            // built-in one. When one is found, the out parameter already holds metadata built
            // around it and the fallback branch is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                // Without a runtime converter, the value is written with the library's standard
                // Boolean converter as a JSON true or false literal.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }
            // Set on both branches so the returned metadata records this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> Double
        {
            // Same caching pattern as Boolean, keyed by typeof(double).
            get => _Double ?? (_Double = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double>)Options.GetTypeInfo(typeof(double)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> Create_Double(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As with bool, a converter registered on the options at run time wins over the
            // standard DoubleConverter.
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<double>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DoubleConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> NullableDouble
        {
            // Same caching pattern, keyed by typeof(double?), which is a different key from
            // typeof(double), so both fields can be filled independently.
            get => _NullableDouble ?? (_NullableDouble = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?>)Options.GetTypeInfo(typeof(double?)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> Create_NullableDouble(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter registered specifically for double? is checked first. A
            // converter registered only for double does not count here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<double?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double?> jsonTypeInfo))
            {
                // GetNullableConverter wraps the double converter for these options. A null value
                // becomes a JSON null and a number is passed to the inner converter, so 12.5 is
                // written as 12.5 and an absent coordinate as null.
                global::System.Text.Json.Serialization.JsonConverter<double?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<double>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<double?>(options, converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>> IReadOnlyListOptInContactUpdateDto
        {
            // Same caching pattern, keyed by the IReadOnlyList of OptInContactUpdateDto.
            get => _IReadOnlyListOptInContactUpdateDto ?? (_IReadOnlyListOptInContactUpdateDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>)));
        }

        // Builds collection metadata for a read-only list of OptInContactUpdateDto. A converter
        // registered on the options at run time for this list type replaces all of it.
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>> Create_IReadOnlyListOptInContactUpdateDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>> jsonTypeInfo))
            {
                // ObjectCreator is null because the declared type is an interface with no
                // constructor to call. SerializeHandler supplies the direct writing path defined
                // just below. The empty JsonPolymorphismOptions and null TypeClassifierFactory
                // mean no type discriminator is written or expected.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListOptInContactUpdateDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // CreateIEnumerableInfo takes both the collection type and its element type, so
                // elements are read and written with the element metadata.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>(options, objectInfo);
                // A null NumberHandling leaves number handling to whatever the options specify,
                // with no per-type override.
                jsonTypeInfo.NumberHandling = null;
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        // Writes the list as a JSON array by hand, without going through converter dispatch. The
        // writer is advanced but not flushed here. Flushing is left to whoever owns the writer.
        private void IReadOnlyListOptInContactUpdateDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto>? value)
        {
            // A null list becomes a JSON null, not an empty array, so null and empty stay
            // distinct: null gives null, and a list with no items gives [].
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            // Items are written in the list's enumeration order, and each item's object shape is
            // decided by the element handler. For example, two contact updates produce an array
            // holding two objects in the order they were enumerated.
            writer.WriteStartArray();
            foreach (global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto item in value)
            {
                // A null item is passed to the element handler unchanged, so what appears in the
                // array for it depends on that handler.
                this.OptInContactUpdateDtoSerializeHandler(writer, item);
            }
            // Closes the array opened above. Returning without this call would leave the writer
            // inside an open array and make the rest of the output invalid.
            writer.WriteEndArray();
        }

        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>> IReadOnlyListOptInDetailDto
        {
            // Same caching pattern, keyed by the IReadOnlyList of OptInDetailDto used by
            // OptInModelDto.Contacts.
            get => _IReadOnlyListOptInDetailDto ?? (_IReadOnlyListOptInDetailDto = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto>)));
        }

        // Combines instance, public and non-public flags, so a reflection lookup using it finds
        // instance members whatever their accessibility.
        private const global::System.Reflection.BindingFlags InstanceMemberBindingFlags = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        // Each UnsafeAccessor method is a body-less extern whose body the runtime binds to the
        // named setter on the type of its first parameter. This lets deserialization assign a
        // property even where the setter's accessibility would block a direct call. Name must
        // match the setter method exactly, for example set_Name for a property named Name. If the
        // property is renamed or removed, the call throws MissingMethodException at run time
        // instead of failing the build.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Name")]
        private static extern void __set_OptInCompanyDto_Name(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Address")]
        private static extern void __set_OptInCompanyDto_Address(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Phone")]
        private static extern void __set_OptInCompanyDto_Phone(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Email")]
        private static extern void __set_OptInCompanyDto_Email(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_LogoDataUri")]
        private static extern void __set_OptInCompanyDto_LogoDataUri(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto obj, string value);

        // The value parameter's type must match the property type exactly. ContactId is an int, so
        // a change to long on the DTO would need a matching change here.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ContactId")]
        private static extern void __set_OptInContactUpdateDto_ContactId(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_OptInStatusId")]
        private static extern void __set_OptInContactUpdateDto_OptInStatusId(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto obj, int value);

        // The same property name on different DTOs needs its own accessor, because the first
        // parameter's type selects which class's setter is bound. For this reason Id appears again
        // for EntityAddressDto and EntityContactDto.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Id")]
        private static extern void __set_OptInDetailDto_Id(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Contact")]
        private static extern void __set_OptInDetailDto_Contact(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ContactType")]
        private static extern void __set_OptInDetailDto_ContactType(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, string value);

        // The setter takes the enum type itself, so the enum metadata above converts the JSON
        // value before this call.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ContactMediumEnum")]
        private static extern void __set_OptInDetailDto_ContactMediumEnum(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, global::Galtaro.Data.Dto.Entities.Enums.ContactMediumEnum value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Notes")]
        private static extern void __set_OptInDetailDto_Notes(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, string value);

        // The name keeps the lowercase first letter of the property, set_optInStatusEnum. Changing
        // its case would bind to a different, nonexistent method.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_optInStatusEnum")]
        private static extern void __set_OptInDetailDto_optInStatusEnum(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto obj, global::Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_EntityId")]
        private static extern void __set_OptInModelDto_EntityId(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ConsumerName")]
        private static extern void __set_OptInModelDto_ConsumerName(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto obj, string value);

        // Takes the read-only list interface, so whatever list instance the collection metadata
        // builds is assigned as it is.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Contacts")]
        private static extern void __set_OptInModelDto_Contacts(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInDetailDto> value);

        // Assigns a nested OptInCompanyDto object, whose own fields go through the OptInCompanyDto
        // accessors near the top of this group.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Company")]
        private static extern void __set_OptInModelDto_Company(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInModelDto obj, global::Galtaro.Data.Dto.ConsumerActions.Models.OptInCompanyDto value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_EntityId")]
        private static extern void __set_OptInUpdateRequestDto_EntityId(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto obj, int value);

        // Pairs with the IReadOnlyListOptInContactUpdateDto metadata: that metadata reads the
        // array, and this accessor stores the result on the request.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Contacts")]
        private static extern void __set_OptInUpdateRequestDto_Contacts(global::Galtaro.Data.Dto.ConsumerActions.Models.OptInUpdateRequestDto obj, global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.ConsumerActions.Models.OptInContactUpdateDto> value);

        // The accessors from here through County cover EntityAddressDto. Each one must stay in
        // step with a property of the same name and type on that class.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Id")]
        private static extern void __set_EntityAddressDto_Id(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_EntityId")]
        private static extern void __set_EntityAddressDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_AddressTypeId")]
        private static extern void __set_EntityAddressDto_AddressTypeId(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Street")]
        private static extern void __set_EntityAddressDto_Street(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_SubStreet")]
        private static extern void __set_EntityAddressDto_SubStreet(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_City")]
        private static extern void __set_EntityAddressDto_City(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_State")]
        private static extern void __set_EntityAddressDto_State(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_PostalCode")]
        private static extern void __set_EntityAddressDto_PostalCode(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_PostalCodeExtension")]
        private static extern void __set_EntityAddressDto_PostalCodeExtension(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        // Takes double?, so a JSON null clears the latitude. Longitude below follows the same
        // rule.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Latitude")]
        private static extern void __set_EntityAddressDto_Latitude(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, double? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Longitude")]
        private static extern void __set_EntityAddressDto_Longitude(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, double? value);

        // A bool setter. A JSON null cannot be stored here, unlike the nullable coordinates above.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_IsGeocoded")]
        private static extern void __set_EntityAddressDto_IsGeocoded(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_IsNormalized")]
        private static extern void __set_EntityAddressDto_IsNormalized(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_IsManualEntry")]
        private static extern void __set_EntityAddressDto_IsManualEntry(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, bool value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Country")]
        private static extern void __set_EntityAddressDto_Country(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        // A nullable enum, matching the _NullableGeocodePrecisionEnum metadata field, so a missing
        // precision is kept as null.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_GeocodePrecision")]
        private static extern void __set_EntityAddressDto_GeocodePrecision(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, global::Galtaro.Data.Dto.Geography.GeocodePrecisionEnum? value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_County")]
        private static extern void __set_EntityAddressDto_County(global::Galtaro.Data.Dto.Entities.EntityAddressDto obj, string value);

        // The accessors from here to the end cover EntityContactDto. The several integer Id
        // properties each need a separate accessor.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Id")]
        private static extern void __set_EntityContactDto_Id(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_EntityId")]
        private static extern void __set_EntityContactDto_EntityId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ContactTypeId")]
        private static extern void __set_EntityContactDto_ContactTypeId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_ContactMediumId")]
        private static extern void __set_EntityContactDto_ContactMediumId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Contact")]
        private static extern void __set_EntityContactDto_Contact(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_Notes")]
        private static extern void __set_EntityContactDto_Notes(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, string value);

        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_OptInStatusId")]
        private static extern void __set_EntityContactDto_OptInStatusId(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, int value);

        // Receives the list read through the IReadOnlyList of int metadata. An empty JSON array
        // assigns an empty list, and a JSON null assigns null.
        [global::System.Runtime.CompilerServices.UnsafeAccessorAttribute(global::System.Runtime.CompilerServices.UnsafeAccessorKind.Method, Name = "set_AssignedTagIds")]
        private static extern void __set_EntityContactDto_AssignedTagIds(global::Galtaro.Data.Dto.Entities.EntityContactDto obj, global::System.Collections.Generic.IReadOnlyList<int> value);
    }
}
#pragma warning restore
