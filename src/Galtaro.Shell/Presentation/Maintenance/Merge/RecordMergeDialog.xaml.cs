/*
 * Shows a modal dialog wrapping a merge panel, loaded with the merge kind, candidate records and
 * an optional preselected source. Whenever the panel raises StateChanged, the panel's
 * primary-action label and enabled state are copied onto the dialog's primary button. The primary
 * button runs the panel's action but cancels the close, so callers await ShowAsync and then read
 * Changed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Equality;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Merge;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Permissions;
using System.Threading.Tasks;

namespace Galtaro.Shell.Presentation.Maintenance.Merge;

/// <summary>A selectable merge-source target: a record paired with its display name.</summary>
public sealed partial record RecordMergeCandidate(int Id, string Display) : IKeyEquatable<RecordMergeCandidate>;

/// <summary>Hosts a <see cref="RecordMergePanel"/> in a content dialog: the merge primary button runs the
/// panel's primary action and keeps the dialog open.</summary>
public sealed partial class RecordMergeDialog : ContentDialog
{
    private RecordMergeDialog(RecordMergeKind kind, IReadOnlyList<RecordMergeCandidate> candidates,
        int? sourceId)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);
        Title = "Merge " + RecordMergePanel.Noun(kind) + "s";
        // Subscribing before Load lets state changes raised during loading reach the footer; the
        // explicit UpdateFooter afterwards syncs it even if none are raised.
        Panel.StateChanged += (_, _) => UpdateFooter();
        Panel.Load(kind, candidates, sourceId);
        UpdateFooter();
        // Focus is queued on the dispatcher so it runs after the Opened handler returns.
        Opened += (s, _) => s.DispatcherQueue.TryEnqueue(Panel.FocusFirst);
    }

    /// <summary>Whether the user may merge records at all.</summary>
    public static bool CanMerge => ServiceLocator.GetService<IPermissionService>()?.HasPermission(PermissionEnum.MergeAccess) ?? false;

    public bool Changed => Panel.Changed;

    public static async Task<RecordMergeDialog> ShowAsync(XamlRoot xamlRoot, IGaltaroClient client,
        RecordMergeKind kind, IReadOnlyList<RecordMergeCandidate> candidates, int? sourceId = null)
    {
        var dialog = new RecordMergeDialog(kind, candidates, sourceId) { XamlRoot = xamlRoot };
        await dialog.ShowAsync();
        return dialog;
    }

    private void UpdateFooter()
    {
        PrimaryButtonText = Panel.PrimaryText;
        IsPrimaryButtonEnabled = Panel.CanPrimary;
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Cancel must be set before the first await, because the dialog reads it once the handler
        // yields; this keeps the dialog open.
        args.Cancel = true;
        await Panel.PrimaryAsync();
    }
}
