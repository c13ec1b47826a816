/*
 * Hosts the merge panel in a dialog and reports the outcome to the caller. ShowAsync builds and
 * shows the dialog, then returns it once closed so Changed and CurrentMergedInto can be read. The
 * constructor subscribes to the panel's events before loading suggestions. The primary button then
 * toggles between Commit and Undo with the panel's stage.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Toolkit.UI;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.UI;
namespace Galtaro.Shell.Presentation.Maintenance.Entities;

using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;

public sealed partial class EntityMergeDialog : Microsoft.UI.Xaml.Controls.ContentDialog
{
int? _currentMergeId;  // id of the commit that consumed the shown entity
public bool Changed { get; private set; }
// where this entity now lives after the latest commit; null when not merged away
public int? CurrentMergedInto { get; private set; }

EntityMergeDialog( int shownEntityId, string shownName, IReadOnlyList<PossibleDuplicateDto> duplicates)
{
this.InitializeComponent();
ContentDialogStyleHelper.ApplyCurrentTheme(this);
// Any merge marks the dialog changed, but only a merge consuming the shown entity records where it
// went.
Panel.Merged += (_, m) =>
{
Changed = true;
if(m.SourceEntityId != shownEntityId) return;
CurrentMergedInto = m.TargetEntityId;
_currentMergeId = m.Id;
};
Panel.Undone += (_, m) =>
{
Changed = true;
// Undoing an unrelated merge leaves the recorded target untouched.
if(m.Id != _currentMergeId) return;
CurrentMergedInto = null;
_currentMergeId = null;
};
Panel.StateChanged += (_, _) => UpdateFooter();
Panel.SetSuggestions(shownEntityId, shownName, duplicates);
// Sets the initial buttons, since StateChanged may not fire during SetSuggestions.
UpdateFooter();
}

void UpdateFooter()
{
if(Panel.Stage == MergeStage.Done)
{
PrimaryButtonText = "Undo";
IsPrimaryButtonEnabled = Panel.CanUndo;
CloseButtonText = "Close";
return;
}
PrimaryButtonText = "Commit";
IsPrimaryButtonEnabled = Panel.CanCommit;
CloseButtonText = "Cancel";
}

// Cancel the close, then run the (async) commit/undo.
async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
{
// Only the close button dismisses the dialog.
args.Cancel = true;
if(Panel.Stage == MergeStage.Done) await Panel.UndoLastCommitAsync();
else await Panel.CommitAsync();
}

public static async Task<EntityMergeDialog> ShowAsync( XamlRoot xamlRoot, int shownEntityId, string shownName, IReadOnlyList<PossibleDuplicateDto> duplicates)
{
var dialog = new EntityMergeDialog(shownEntityId, shownName, duplicates){ XamlRoot = xamlRoot };
// Completes when the dialog closes.
await dialog.ShowAsync();
return dialog;
}
}
