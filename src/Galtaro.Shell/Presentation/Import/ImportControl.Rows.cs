/*
 * Takes dropped input for the import control and builds the view models for its review and history
 * lists. A dropped file is read and staged under its own name; failing that, non-blank dropped
 * text is staged as UTF-8 bytes named "Pasted.txt". ReviewRow turns a batch row DTO into display
 * strings, a chip style and a list of decision choices, and preselects the choice that matches the
 * row's recorded decision. Lock later hides that picker and raises a change notice. HistoryRow
 * formats one batch for the history list.
 */
using System.ComponentModel;
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

public sealed partial class ImportControl : UserControl, IClosableControl
{
    /// <summary>
    /// Only the first storage item that is a file is used, so folders are ignored. Once a file has
    /// been staged the method returns, and any text in the same package is never looked at.
    /// </summary>
    private async Task OnFileDropped(DataPackageView view)
    {
        if (view.Contains(StandardDataFormats.StorageItems))
        {
            Windows.Storage.IStorageFile file = (await view.GetStorageItemsAsync()).OfType<Windows.Storage.IStorageFile>().FirstOrDefault<Windows.Storage.IStorageFile>();
            if (file != null)
            {
                string name = file.Name;
                byte[] content = await ImportControl.ReadAsync(file);
                await this.StageAsync(name, content);
                return;
            }
        }
        if (view.Contains(StandardDataFormats.Text))
        {
            string text = await view.GetTextAsync();
            if (!string.IsNullOrWhiteSpace(text))
                await this.StageAsync("Pasted.txt", new UTF8Encoding(false).GetBytes(text));
        }
    }
}

// The action choices + the target a resolved choice writes back onto the row.
public sealed record DecisionChoice(string Text, ImportRowActionEnum? Action, int? RecordId);

public sealed class ReviewRow : INotifyPropertyChanged
{
    private DecisionChoice _choice;
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// When ran is true the label uses the row's Outcome, falling back to EffectiveAction; before
    /// that it uses EffectiveAction alone.
    /// </summary>
    public ReviewRow(ImportBatchRowDto dto, bool ran)
    {
        this.Dto = dto;
        this.RowLabel = $"Row {dto.RowNumber}";
        // The summary shows at most the first four non-blank values.
        this.Summary = string.Join(
            "  ·  ",
            dto.Values
                .Where((string v) => !string.IsNullOrWhiteSpace(v))
                .Take(4));
        this.Message = dto.Message ?? string.Empty;
        ImportRowActionEnum? effective = ran
            ? (dto.Outcome ?? dto.EffectiveAction)
            : dto.EffectiveAction;
        // For example, Update before a run with DecidedRecordId 7 gives "UPDATE #7"; with no
        // decided id it uses TargetRecordId instead.
        this.ActionText = effective switch
        {
            ImportRowActionEnum.Create => ran ? "CREATED" : "CREATE",
            ImportRowActionEnum.Update => ran ? $"UPDATED #{dto.TargetRecordId}" : $"UPDATE #{dto.DecidedRecordId ?? dto.TargetRecordId}",
            ImportRowActionEnum.Skip => ran ? "SKIPPED" : "SKIP",
            ImportRowActionEnum.Error => "ERROR",
            _ => "—",
        };
        this.ChipStyle =
            (Style)Microsoft.UI.Xaml.Application.Current.Resources[(object)(effective == ImportRowActionEnum.Error ? "GaltaroCriticalChipStyle" : "GaltaroFilterChipStyle")];
        ImportRowActionEnum? plannedAction = dto.PlannedAction;
        // A null Action and RecordId mean the row keeps its planned action with no override.
        DecisionChoice asChecked = new DecisionChoice(
            "As checked (" + (plannedAction?.ToString() ?? "—") + ")",
            null,
            null);
        this.Choices = new List<DecisionChoice> { asChecked };
        // Planned Update with target 12 yields four choices: as checked, Skip, Create, and Update
        // #12. Skip is left out only when the row is already planned as Skip and has no target.
        if (plannedAction != ImportRowActionEnum.Skip || dto.TargetRecordId.HasValue)
            this.Choices.Add(new DecisionChoice("Skip this row", ImportRowActionEnum.Skip, null));
        if (plannedAction == ImportRowActionEnum.Update || (plannedAction == ImportRowActionEnum.Skip && dto.TargetRecordId.HasValue))
            this.Choices.Add(new DecisionChoice("Create a new one anyway", ImportRowActionEnum.Create, null));
        if (dto.TargetRecordId is int recId && plannedAction != ImportRowActionEnum.Error)
            this.Choices.Add(new DecisionChoice($"Update #{recId}", ImportRowActionEnum.Update, recId));
        // When DecidedAction is null, the as-checked choice matches because both actions are null.
        // Update choices must also match the decided record id. If nothing matches, the as-checked
        // choice is used.
        this._choice = this.Choices.FirstOrDefault((DecisionChoice c) =>
            c.Action == dto.DecidedAction
            && (c.Action != ImportRowActionEnum.Update || c.RecordId == dto.DecidedRecordId)) ?? asChecked;
        // The picker appears only before a run and only when there is at least one alternative
        // besides the as-checked choice.
        this.ChoiceVisibility = !ran && this.Choices.Count >= 2 ? Visibility.Visible : Visibility.Collapsed;
    }

    public ImportBatchRowDto Dto { get; }

    public string RowLabel { get; }

    public string ActionText { get; }

    public Style ChipStyle { get; }

    public string Summary { get; }

    public string Message { get; }

    public Visibility MessageVisibility => string.IsNullOrEmpty(this.Message) ? Visibility.Collapsed : Visibility.Visible;

    public List<DecisionChoice> Choices { get; }

    public DecisionChoice Choice
    {
        get => this._choice;
        // The change notice is raised even when the same choice is assigned again.
        set
        {
            this._choice = value;
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged((object)this, new PropertyChangedEventArgs(nameof(Choice)));
        }
    }

    public Visibility ChoiceVisibility { get; private set; }

    /// <summary>
    /// Only ChoiceVisibility changes here, so it is the only property announced; a locked row
    /// cannot show its picker again.
    /// </summary>
    public void Lock()
    {
        this.ChoiceVisibility = Visibility.Collapsed;
        PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
        if (propertyChanged == null)
            return;
        propertyChanged((object)this, new PropertyChangedEventArgs(nameof(ChoiceVisibility)));
    }
}

public sealed class HistoryRow
{
    public HistoryRow(ImportBatchDto batch) => this.Batch = batch;

    public ImportBatchDto Batch { get; }

    public string Title
    {
        get
        {
            string str = this.Batch.FileName;
            string profileName = this.Batch.ImportProfileName;
            return str + (profileName != null ? "  ·  " + profileName : string.Empty);
        }
    }

    public string Detail
    {
        get
        {
            string str = $"{this.Batch.CreateTime:g}  ·  {this.Batch.CreateUserName ?? "—"}  ·  {this.Batch.Status}";
            string errorMessage = this.Batch.ErrorMessage;
            return str + (errorMessage != null ? "  ·  " + errorMessage : string.Empty);
        }
    }

    public string Counts
    {
        get
        {
            ImportBatchStatusEnum status = this.Batch.Status;
            // Outcome counts appear only for Ready or Failed batches; any other status shows just
            // the total row count.
            return status != ImportBatchStatusEnum.Ready && status != ImportBatchStatusEnum.Failed
                ? $"{this.Batch.TotalRows:N0} rows"
                : $"{this.Batch.CreatedCount:N0} created · {this.Batch.UpdatedCount:N0} updated · {this.Batch.SkippedCount:N0} skipped · {this.Batch.FailedCount:N0} failed";
        }
    }
}
