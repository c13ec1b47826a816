/*
 * Drives the capability editor and the sandbox buttons of the tenant info control. Selecting a
 * capability loads its editor and records a baseline payload for dirty tracking. Applying the chip
 * list sends only the differences from the tenant's enabled capabilities, then rebinds. Each
 * sandbox handler asks for confirmation, requests a job, and hands the job id to the shared
 * progress tracker. Every entry point returns at once unless DataContext is a TenantInfoViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Models.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    // ------------------------------------------------------------------
    // Capabilities master/detail

    private async Task LoadCapabilityEditorAsync(CapabilityEnum capability)
    {
        if (DataContext is not TenantInfoViewModel vm) return;

        ResetEditorUi();
        // The busy state is cleared in the finally block, so it also ends when the fetch throws or
        // when a stale result is dropped.
        CapabilitiesMasterDetail.SetBusy(true);
        try
        {
            var editor = await vm.Model.GetCapabilityEditorAsync(capability);

            // Another capability may have been selected while this one was loading
            if (_selectedCapability?.CapabilityEnum != capability) return;

            _editorDescriptor = editor;
            BuildDescriptorEditor(_editorDescriptor);
            // The baseline is taken after the editor is built, so the loaded values count as clean
            // and IsDirty starts false.
            _payloadBaseline = CurrentPayload();
            CapabilityActionBar.IsDirty = false;
        }
        finally
        {
            CapabilitiesMasterDetail.SetBusy(false);
        }
    }

    private async ValueTask ExecuteApplyCapabilitiesAsync(IReadOnlyList<ChipVM> working)
    {
        if (DataContext is not TenantInfoViewModel vm) return;

        var info = await vm.Model.TenantInfo;
        // If TenantInfo yields null, the set is empty and every selected chip is treated as not
        // yet enabled.
        var enabledEnums = info?.Capabilities.Select(c => c.CapabilityEnum).ToHashSet() ?? new HashSet<CapabilityEnum>();

        foreach (var item in working)
        {
            // ChipId holds the capability's numeric enum value.
            var capability = (CapabilityEnum)item.ChipId;
            var isEnabled = enabledEnums.Contains(capability);

            try
            {
                // Only changes are sent. A chip that is selected and already enabled makes no
                // call. A selected, disabled chip is enabled with null settings, and a cleared,
                // enabled chip is removed.
                if (item.IsSelected && !isEnabled)
                    await vm.Model.SetCapabilityAsync(capability, null);
                else if (!item.IsSelected && isEnabled)
                    await vm.Model.RemoveCapabilityAsync(capability);
            }
            catch (Exception ex)
            {
                // A failure is reported for that capability only, and the loop goes on with the
                // rest.
                await ShowOutcomeAsync(false, "Capability change failed", $"{capability}: {ex.Message}");
            }
        }

        // Rebinding runs even after failures, so the list shows what actually changed.
        await RebindCapabilitiesAsync(vm);
    }

    // ------------------------------------------------------------------

    private async Task RebindCapabilitiesAsync(TenantInfoViewModel vm)
    {
        try
        {
            // Any error here is swallowed, and the current binding stays as it is.
            var info = await vm.Model.TenantInfo;
            RebindCapabilities(info);
        }
        catch { }
    }

    private async void OnDeleteSandboxClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;

        var confirm = new ContentDialog
        {
            Title = "Delete sandbox?",
            Content = "This drops the sandbox database and removes its record. Anyone using the sandbox will be disconnected. Live data is not affected.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

        var result = await confirm.ShowAsync();
        if (result != ContentDialogResult.Primary) return;

        try
        {
            var jobId = await vm.Model.RequestSandboxDeleteAsync();
            // A null job id means no job was started, so nothing is tracked and no message is
            // shown.
            if (jobId is not null)
            {
                BeginSandboxJob(jobId.Value, "Deleting…", isDelete: true);
                var text = await vm.Model.TenantInfo;
                // The tenant name falls back to an empty string when the info is null.
                var tenantName = text?.Name ?? "";
                // The tracker polls through this callback, which ignores its token and reads the
                // sandbox status.
                _sandboxProgress?.Track(jobId.Value, tenantName, "Deleting", deleteLog: true,
                    token => vm.Model.GetSandboxStatusAsync());
            }
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Sandbox delete failed", ex.Message);
        }
    }

    private async void OnProvisionSandboxClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;

        bool exists;
        try
        {
            // The current status decides between the create and refresh wording. If it cannot be
            // read, no request is made.
            var status = await vm.Model.GetSandboxStatusAsync();
            exists = status.Exists;
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Sandbox status unavailable", ex.Message);
            return;
        }

        var confirm = new ContentDialog
        {
            Title = exists ? "Refresh sandbox?" : "Create sandbox?",
            Content = exists
                ? "This drops the current sandbox and re-copies it from live. Anyone using the sandbox right now will be disconnected. It can take several minutes for a large tenant."
                : "This creates a disposable copy of the tenant's database (named with a _SANDBOX suffix). It can take several minutes for a large tenant.",
            PrimaryButtonText = exists ? "Refresh" : "Create",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

        var result = await confirm.ShowAsync();
        if (result != ContentDialogResult.Primary) return;

        try
        {
            // The TTL is read from the selection when the request is sent, not when the dialog
            // opens.
            var jobId = await vm.Model.RequestSandboxProvisionAsync(SelectedTtlHours());
            if (jobId is not null)
            {
                BeginSandboxJob(jobId.Value, exists ? "Refreshing…" : "Provisioning…");
                var text = await vm.Model.TenantInfo;
                var tenantName = text?.Name ?? "";
                _sandboxProgress?.Track(jobId.Value, tenantName, exists ? "Refreshing" : "Provisioning", deleteLog: false,
                    token => vm.Model.GetSandboxStatusAsync());
            }
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Sandbox request failed", ex.Message);
        }
    }

}
