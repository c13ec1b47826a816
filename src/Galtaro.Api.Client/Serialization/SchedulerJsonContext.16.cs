/*
 * Describes OptimizerSlotResponseDto to System.Text.Json as part of the SchedulerJsonContext
 * metadata, so the serializer can handle it without runtime reflection over its members. The
 * property array tells the serializer each member's name, type, getter and setter, and which
 * members must not be null. The serialize handler writes the same members straight to a
 * Utf8JsonWriter in a fixed order. It hands nested objects, lists and dates to other handlers and
 * type infos of this context. A lazily cached type info for OptimizerStopDto is resolved through
 * the context's options.
 */
#pragma warning disable CS8775

namespace Galtaro.Api.Client.Serialization;

using global::System;
using global::System.Collections.Generic;
using global::System.Reflection;
using global::System.Text.Json;
using global::System.Text.Json.Serialization;
using global::System.Text.Json.Serialization.Metadata;
using global::Galtaro.Data.Dto.Scheduler;

public partial class SchedulerJsonContext : JsonSerializerContext {
  /// <summary>
  /// Clears both nullability flags and returns the same instance, so a CreatePropertyInfo call can
  /// be wrapped inline inside the array expression. The serializer consults these flags when it
  /// enforces nullable annotations, treating a null read or written for such a property as invalid.
  /// </summary>
  private static JsonPropertyInfo NonNullable(JsonPropertyInfo property) {
    property.IsGetNullable = false;
    property.IsSetNullable = false;
    return property;
  }

  /// <summary>
  /// Builds eight property descriptors in the same order the serialize handler writes them:
  /// Customer, Slots, RoutingDegraded, GoogleLookups, UnlocatedResourceIds, SearchedFrom,
  /// SearchedThrough, Message. Only Slots and UnlocatedResourceIds pass through NonNullable.
  /// Customer and Message keep the default nullability. The getters and setters cast the boxed
  /// object to OptimizerSlotResponseDto, so they must only receive instances of that type. Each
  /// AttributeProviderFactory runs only when attributes are asked for. It looks up the property by
  /// exact name and type, with no index parameters.
  /// </summary>
  private static JsonPropertyInfo[] OptimizerSlotResponseDtoPropInit(
    JsonSerializerOptions options) => [
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<OptimizerPointDto>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false,
        DeclaringType = typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).Customer,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj).Customer =
          value, IgnoreCondition = null, HasJsonInclude = false,
        IsExtensionData = false, NumberHandling = null, PropertyName =
        "Customer", JsonPropertyName = null,
        AttributeProviderFactory = () => typeof(OptimizerSlotResponseDto)
          .GetProperty(
            "Customer",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null,
            typeof(OptimizerPointDto),
            [],
            null)
      }),
    NonNullable(JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<List<OptimizerSlotDto>>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType =
        typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).Slots, Setter =
          (obj, value) => ((OptimizerSlotResponseDto)obj).Slots = value,
        IgnoreCondition = null, HasJsonInclude = false, IsExtensionData =
        false, NumberHandling = null, PropertyName = "Slots",
        JsonPropertyName = null, AttributeProviderFactory = () =>
          typeof(OptimizerSlotResponseDto).GetProperty(
            "Slots",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null,
            typeof(List<OptimizerSlotDto>),
            [],
            null)
      })),
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<bool>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType =
        typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).RoutingDegraded,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj)
          .RoutingDegraded = value, IgnoreCondition = null, HasJsonInclude =
        false, IsExtensionData = false, NumberHandling = null, PropertyName =
        "RoutingDegraded", JsonPropertyName = null, AttributeProviderFactory =
        () => typeof(OptimizerSlotResponseDto).GetProperty(
          "RoutingDegraded",
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
          null,
          typeof(bool),
          [],
          null)
      }),
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<int>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType =
        typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).GoogleLookups,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj)
          .GoogleLookups = value, IgnoreCondition = null, HasJsonInclude =
        false, IsExtensionData = false, NumberHandling = null, PropertyName =
        "GoogleLookups", JsonPropertyName = null, AttributeProviderFactory =
        () => typeof(OptimizerSlotResponseDto).GetProperty(
          "GoogleLookups",
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
          null,
          typeof(int),
          [],
          null)
      }),
    NonNullable(JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<List<int>>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType =
        typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).UnlocatedResourceIds,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj)
          .UnlocatedResourceIds = value, IgnoreCondition = null,
        HasJsonInclude = false, IsExtensionData = false, NumberHandling =
        null, PropertyName = "UnlocatedResourceIds", JsonPropertyName = null,
        AttributeProviderFactory = () => typeof(OptimizerSlotResponseDto)
          .GetProperty(
            "UnlocatedResourceIds",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null,
            typeof(List<int>),
            [],
            null)
      })),
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<DateOnly>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false,
        DeclaringType = typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).SearchedFrom,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj).SearchedFrom =
          value, IgnoreCondition = null, HasJsonInclude = false,
        IsExtensionData = false, NumberHandling = null, PropertyName =
        "SearchedFrom", JsonPropertyName = null, AttributeProviderFactory =
        () => typeof(OptimizerSlotResponseDto).GetProperty(
          "SearchedFrom",
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
          null,
          typeof(DateOnly),
          [],
          null)
      }),
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<DateOnly>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false,
        DeclaringType = typeof(OptimizerSlotResponseDto), Converter = null,
        Getter = (obj) => ((OptimizerSlotResponseDto)obj).SearchedThrough,
        Setter = (obj, value) => ((OptimizerSlotResponseDto)obj)
          .SearchedThrough = value, IgnoreCondition = null, HasJsonInclude =
        false, IsExtensionData = false, NumberHandling = null, PropertyName =
        "SearchedThrough", JsonPropertyName = null, AttributeProviderFactory =
        () => typeof(OptimizerSlotResponseDto).GetProperty(
          "SearchedThrough",
          BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
          null,
          typeof(DateOnly),
          [],
          null)
      }),
    JsonMetadataServices.CreatePropertyInfo(
      options,
      new JsonPropertyInfoValues<string>
      {
        IsProperty = true, IsPublic = true, IsVirtual = false, DeclaringType =
        typeof(OptimizerSlotResponseDto), Converter = null, Getter = (obj) =>
          ((OptimizerSlotResponseDto)obj).Message, Setter = (obj, value) =>
          ((OptimizerSlotResponseDto)obj).Message = value, IgnoreCondition =
        null, HasJsonInclude = false, IsExtensionData = false, NumberHandling =
        null, PropertyName = "Message", JsonPropertyName = null,
        AttributeProviderFactory = () => typeof(OptimizerSlotResponseDto)
          .GetProperty(
            "Message",
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
            null,
            typeof(string),
            [],
            null)
      })];
  /// <summary>
  /// Writes one JSON object whose member names come from the cached PropName_ fields rather than
  /// from the property metadata above. Renaming a member therefore means changing both places.
  /// Nested values go through this context's own handlers and type infos, so their output matches
  /// what those types produce on their own.
  /// </summary>
  private void OptimizerSlotResponseDtoSerializeHandler(
    Utf8JsonWriter writer,
    OptimizerSlotResponseDto value) {
    // A null response becomes a JSON null literal instead of an empty object, and nothing else is
    // written.
    if (value == null) {
      writer.WriteNullValue();
      return;
    }

    writer.WriteStartObject();
    // The name is written first and the nested handler then writes only the value. The Customer
    // handler receives whatever Customer holds, including null, and decides what to write.
    writer.WritePropertyName(PropName_customer);
    this.OptimizerPointDtoSerializeHandler(writer, value.Customer);
    // Slots is declared non-nullable in the metadata, but this path passes the list to the list
    // handler unchecked.
    writer.WritePropertyName(PropName_slots);
    this.ListOptimizerSlotDtoSerializeHandler(writer, value.Slots);
    // Value-type members are written with the name-and-value overloads in a single call, so they
    // need no separate WritePropertyName step. For example, GoogleLookups = 3 becomes
    // "googleLookups"-style name followed by 3, using whatever text PropName_googleLookups holds.
    writer.WriteBoolean(PropName_routingDegraded, value.RoutingDegraded);
    writer.WriteNumber(PropName_googleLookups, value.GoogleLookups);
    writer.WritePropertyName(PropName_unlocatedResourceIds);
    this.ListInt32SerializeHandler(writer, value.UnlocatedResourceIds);
    writer.WritePropertyName(PropName_searchedFrom);
    // DateOnly has no direct writer method, so it goes through JsonSerializer with this context's
    // DateOnly type info. The converter configured there decides the text form of the date. Both
    // SearchedFrom and SearchedThrough use the same type info, so they always share one format.
    JsonSerializer.Serialize(writer, value.SearchedFrom, this.DateOnly);
    writer.WritePropertyName(PropName_searchedThrough);
    JsonSerializer.Serialize(writer, value.SearchedThrough, this.DateOnly);
    // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so an unset Message
    // produces "message": null rather than being skipped.
    writer.WriteString(PropName_message, value.Message);
    // Closes the object opened above. Every WritePropertyName before this point must be followed
    // by exactly one value, or the writer rejects the sequence.
    writer.WriteEndObject();
  }

  /// <summary>
  /// Resolves the OptimizerStopDto type info on first access through Options.GetTypeInfo and stores
  /// it in the backing field, so later reads return the cached instance. The cast relies on the
  /// options returning the generic JsonTypeInfo for that exact type.
  /// </summary>
  public JsonTypeInfo<OptimizerStopDto> OptimizerStopDto {
    get => this._OptimizerStopDto ??=
             (JsonTypeInfo<OptimizerStopDto>)this.Options.GetTypeInfo(
               typeof(OptimizerStopDto));
  }
}
