using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl
{
    /// <summary>
    /// Refreshes the Schedule header from the fields as they are now (the change handlers call it
    /// while the edit is still being pushed to the view model).
    /// </summary>
    void UpdateScheduleSummaryFromControls()
    {
        if (StartField.Date is not { } start)
        {
            ScheduleSummaryText.Text = string.Empty;
            return;
        }

        var type = FrequencyTypeCombo.SelectedItem as FrequencyTypeDto;
        UpdateScheduleSummary(new RecurringDto
        {
            StartDate = DateOnly.FromDateTime(start.DateTime),
            EndDate = EndField.Date is { } end ? DateOnly.FromDateTime(end.DateTime) : null,
            Frequency = double.IsNaN(FrequencyBox.Value) ? 1 : (int)FrequencyBox.Value,
            FrequencyTypeId = type?.Id ?? 0,
            FrequencyTypeName = type?.Name,
        });
    }
}
