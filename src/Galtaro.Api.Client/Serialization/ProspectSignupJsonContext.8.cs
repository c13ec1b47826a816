/*
 * Gives the API client a System.Text.Json source-generated serializer context for the prospect
 * signup data transfer objects, a calendar lookup option type, and a few plain collections. At
 * build time the generator fills in this partial class with metadata for each listed type, so
 * callers can pass members such as ProspectSignupJsonContext.Default.SignupFormDto to
 * JsonSerializer instead of relying on runtime reflection. A type left off the list has no
 * generated metadata in this context.
 */
namespace Galtaro.Api.Client.Serialization;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Scheduler;

// These options apply to every listed type. Output is compact, with no indentation. Property names
// are camel-cased, so FirstName is written and read as "firstName". Each List<T> is listed
// separately so it can be serialized directly as a top-level payload, for example a JSON array of
// forms or submissions. The Dictionary<string, string>, List<string> and List<int> entries cover
// payloads that carry only primitive values.
[JsonSourceGenerationOptions(WriteIndented = false,
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminSettingsDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.ProspectSignupAdminOptionsDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.ProspectSignupCapabilityPayloadDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupFormDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupFormDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupFieldSettingDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupFieldSettingDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupCustomQuestionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupCustomQuestionDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupFieldEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupQuestionTypeEnum))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SendableSignupFormsDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SendableSignupFormDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.CreatePersonalSignupLinkRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.PersonalSignupLinkDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SendSignupLinkTextRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SendSignupLinkResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupSubmissionDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupAnswerLineDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupAnswerLineDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupMatchDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.ProspectSignup.SignupMatchDto>))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupSubmissionStatus))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.ApplySignupSubmissionRequestDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.ProspectSignup.SignupSubmissionResultDto))]
[JsonSerializable(typeof(CalendarLookupOptionDto))]
[JsonSerializable(typeof(List<CalendarLookupOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(List<int>))]
public partial class ProspectSignupJsonContext : JsonSerializerContext;
