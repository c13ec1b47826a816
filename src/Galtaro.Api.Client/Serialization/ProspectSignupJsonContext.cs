#nullable enable
#pragma warning disable CS0612, CS0618, CS1591, SYSLIB1223

using System.Text.Json.Serialization;

namespace Galtaro.Api.Client.Serialization
{
    // Every property name is converted to camel case, so a DTO property named DisplayName is read
    // and written as "displayName". Output is compact, with no indentation. Only the types listed
    // below get top-level type info from this context, and a type that is not listed has no entry
    // to look up here. That is why each List<T> is listed on its own next to its element type, so
    // that a whole list can be serialized or deserialized directly as the root value. If a new DTO
    // is added to the client, it must be added here too.
    [JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFormDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupFieldSettingDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupFieldSettingDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupCustomQuestionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupCustomQuestionDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupFieldEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupQuestionTypeEnum))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.CreatePersonalSignupLinkRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.PersonalSignupLinkDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendSignupLinkTextRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SendSignupLinkResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupAnswerLineDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupAnswerLineDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionStatus))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.ProspectSignup.SignupSubmissionResultDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.Dictionary<string, string>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<string>))]
    [JsonSerializable(typeof(global::System.Collections.Generic.List<int>))]
    public partial class ProspectSignupJsonContext : JsonSerializerContext
    {
    }
}
#pragma warning restore CS0612, CS0618, CS1591, SYSLIB1223
