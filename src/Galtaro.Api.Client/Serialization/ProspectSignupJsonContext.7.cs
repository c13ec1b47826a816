using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ProspectSignup;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// System.Text.Json source-gen context for every prospect-signup DTO that crosses a
/// process boundary.
/// </summary>
[JsonSourceGenerationOptions(
    GenerationMode = JsonSourceGenerationMode.Default,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ProspectSignupAdminSettingsDto))]
[JsonSerializable(typeof(ProspectSignupAdminOptionsDto))]
[JsonSerializable(typeof(ProspectSignupCapabilityPayloadDto))]
[JsonSerializable(typeof(SignupFormDto))]
[JsonSerializable(typeof(List<SignupFormDto>))]
[JsonSerializable(typeof(SignupFieldSettingDto))]
[JsonSerializable(typeof(List<SignupFieldSettingDto>))]
[JsonSerializable(typeof(SignupCustomQuestionDto))]
[JsonSerializable(typeof(List<SignupCustomQuestionDto>))]
[JsonSerializable(typeof(SignupFieldEnum))]
[JsonSerializable(typeof(SignupQuestionTypeEnum))]
[JsonSerializable(typeof(SendableSignupFormsDto))]
[JsonSerializable(typeof(SendableSignupFormDto))]
[JsonSerializable(typeof(List<SendableSignupFormDto>))]
[JsonSerializable(typeof(CreatePersonalSignupLinkRequestDto))]
[JsonSerializable(typeof(PersonalSignupLinkDto))]
[JsonSerializable(typeof(SendSignupLinkTextRequestDto))]
[JsonSerializable(typeof(SendSignupLinkResultDto))]
[JsonSerializable(typeof(SignupSubmissionDto))]
[JsonSerializable(typeof(List<SignupSubmissionDto>))]
[JsonSerializable(typeof(SignupAnswerLineDto))]
[JsonSerializable(typeof(List<SignupAnswerLineDto>))]
[JsonSerializable(typeof(SignupMatchDto))]
[JsonSerializable(typeof(List<SignupMatchDto>))]
[JsonSerializable(typeof(SignupSubmissionStatus))]
[JsonSerializable(typeof(ApplySignupSubmissionRequestDto))]
[JsonSerializable(typeof(SignupSubmissionResultDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
[JsonSerializable(typeof(List<Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
[JsonSerializable(typeof(Dictionary<string, string>))]
[JsonSerializable(typeof(List<string>))]
[JsonSerializable(typeof(List<int>))]
public partial class ProspectSignupJsonContext : JsonSerializerContext
{
}
