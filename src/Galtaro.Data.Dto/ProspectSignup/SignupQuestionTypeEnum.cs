namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// The kind of answer a custom signup question takes.
/// </summary>
public enum SignupQuestionTypeEnum
{
    Text,
    LongText,
    Choice,
    Select,
    Checkbox,
    Date,
}
