/*
 * Supplies the option tables for the import pickers, loads the import targets and starts a run.
 * Starting a run disables the run button, asks the server to run the current batch, locks every
 * review row, starts polling and reads progress once straight away. If the server call fails, the
 * button and progress display are restored and the exception is rethrown.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Navigation;
using Uno.Extensions.Validation;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Bulk-import with an in-app mapping review.
///
///   File → Map (review + change mappings) →
///   Review (verdicts) → run, with the import history alongside.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    /// <summary>
    /// A null value means the delimiter is detected rather than fixed.
    /// </summary>
    private static readonly (string Label, string? Value)[] Delimiters =
    [
        ("Detect", null), ("Comma", ","), ("Tab", "\t"),
        ("Semicolon", ";"), ("Pipe", "|"),
    ];

    private static readonly (string Label, ImportFieldSourceEnum Value)[] Sources =
    [
        ("Not mapped", ImportFieldSourceEnum.None),
        ("From column", ImportFieldSourceEnum.Column),
        ("Fixed value", ImportFieldSourceEnum.Fixed),
        ("Column, else fixed", ImportFieldSourceEnum.ColumnOrFixed),
    ];

    private static readonly (string Label, ImportDuplicateActionEnum Value)[] DuplicateActions =
    [
        ("Skip the row", ImportDuplicateActionEnum.Skip),
        ("Update the record", ImportDuplicateActionEnum.Update),
        ("Fill its blank fields only", ImportDuplicateActionEnum.FillMissing),
        ("Create a new record anyway", ImportDuplicateActionEnum.CreateNew),
    ];

    /// <summary>
    /// Id 0 entry for starting without a saved profile.
    /// </summary>
    private static readonly ImportProfileDto NoDefinition =
        new() { Id = 0, Name = "None (start fresh)" };

    private async Task LoadTargetsAsync()
    {
        _targets = await _client.GaltaroTenant.Import.ListTargetsAsync();
        AreaList.ItemsSource = _targets;
        // A selection is made only when targets exist, so an empty list stays unselected.
        if (_targets.Count > 0) AreaList.SelectedIndex = 0;
    }

    /// <summary>
    /// Matches the current target's field key ignoring case, so "name" finds "Name"; with no target
    /// or no match, the key itself is returned.
    /// </summary>
    private string Label(string key) =>
        _target?.Fields.FirstOrDefault(f => string.Equals(f.Key, key, StringComparison.OrdinalIgnoreCase))
            ?.Label ?? key;

    /// <summary>Starts the import run on the server.</summary>
    private async Task StartRunAsync()
    {
        // Disabling the button before the await stops a second click from starting another run
        // while the request is pending.
        RunButton.IsEnabled = false;
        RunProgress.Visibility = Visibility.Visible;
        RunProgress.Value = 0;
        RunStatus.Text = "Queued…";

        try
        {
            // Needs an existing batch; the batch the server returns replaces the local one.
            _batch = await _client.GaltaroTenant.Import.RunAsync(_batch!.Id);
        }
        catch
        {
            RunButton.IsEnabled = true;
            RunProgress.Visibility = Visibility.Collapsed;
            RunStatus.Text = "The run could not be started.";
            throw;
        }

        // Once a run has started the mapping is locked for editing
        foreach (var row in _reviewRows)
            row.Lock();

        StartPolling();

        // Read straight away rather than waiting a poll
        try
        {
            // Failures are ignored because polling reads progress again later.
            ApplyProgress(await _client.GaltaroTenant.Import.GetProgressAsync(_batch.Id));
        }
        catch
        {
            // Best effort
        }
    }
}
