/*
 * Editor kinds numbered implicitly; Unknown is 0, and inserting members shifts later values.
 */
namespace Galtaro.Data.Dto.Settings.Enums
{
    public enum SettingEditorTypeEnum
    {
        Unknown,
        Text,
        Date,
        CheckBox,
        Lookup,
        Timespan,
        Custom,
        SpinEdit,
        CheckedCombobox,
        Signature,
        RichText
    }
}
