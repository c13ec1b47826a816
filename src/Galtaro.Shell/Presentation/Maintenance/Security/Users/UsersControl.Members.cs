// The Users screen's own members: its start, the user
// list (search, internal/consumer split), selection, the handlers UsersControl.Plain.xaml names, and the
// helpers ShowDetail (UsersControl.axaml.cs) calls. The screen works against IUsersModel, so the same
// control serves the tenant's Users blade (UsersModel) and the tenant-admin one.
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl
{
    /// <summary>
    /// The model every server call goes through; it stays null until OnLoaded resolves it, and each
    /// handler that needs it returns early while it is null.
    /// </summary>
    private IUsersModel? _model;
    private ILogger? _logger;
    /// <summary>
    /// The detail as it was last loaded; Save, Cancel, Delete, the dirty check and the hidden-role
    /// merge all compare against it, and most detail handlers do nothing while it is null.
    /// </summary>
    private UserDetailDto? _snapshot;
    /// <summary>
    /// While true, the email and active handlers ignore change events, so filling the controls from
    /// a detail is not taken for a user edit.
    /// </summary>
    private bool _isApplyingRender;
    /// <summary>
    /// Read before and after the tenant-access fetch; a different value afterwards means another
    /// render began and the fetched answer is dropped.
    /// </summary>
    private int _renderGeneration;
    /// <summary>
    /// Incremented by each SelectUserAsync call; only the fetch whose number still matches when it
    /// returns gets rendered.
    /// </summary>
    private int _selectionGeneration;
    /// <summary>
    /// Values the user is editing; an entity id of zero or less means there is no entity to open.
    /// </summary>
    private int _pendingEntityId;
    private string _pendingEntityName = string.Empty;
    private bool _pendingIsActive;
    private string _pendingEmail = string.Empty;
    private int? _renderedUserId;
    private ObservableCollection<RoleCheckVm> _systemRoleVms = new();
    private ObservableCollection<RoleCheckVm> _customRoleVms = new();
    private ObservableCollection<ChannelCheckVm> _channelVms = new();
    /// <summary>
    /// Role id to the ids of the permissions that role grants; a ticked role with no entry adds no
    /// permissions.
    /// </summary>
    private readonly Dictionary<int, HashSet<int>> _rolePerms = new();
    private IReadOnlyList<PermissionDto> _allPerms = Array.Empty<PermissionDto>();
    /// <summary>
    /// The unfiltered list from the last read; searching and opening the consumer group re-derive
    /// their rows from it without another server call.
    /// </summary>
    private List<UserSummaryDto> _allUsers = new();
    /// <summary>
    /// The access of the rendered user; null while the panel is hidden or being refilled, and the
    /// add and remove handlers do nothing then.
    /// </summary>
    private UserTenantAccessResultDto? _tenantAccess;
    private AddableTenantDto? _chosenTenant;
    /// <summary>
    /// Set while this code itself replaces ItemsSource or SelectedItem, so the selection handlers
    /// do not fetch a detail for those changes.
    /// </summary>
    private bool _suppressSelection;

    /// <summary>
    /// Raised when MasterDetail asks to close, relayed with this control as the sender.
    /// </summary>
    public event EventHandler? CloseRequested;

    public UsersControl()
    {
        InitializeComponent();
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        Loaded += OnLoaded;
    }

    /// <summary>
    /// The internal list wins if both lists hold a selection; the selection handlers clear the
    /// other list, so normally only one does. Null when neither has a row selected.
    /// </summary>
    private int? SelectedUserId =>
        ((InternalList.SelectedItem ?? ConsumerList.SelectedItem) as UserListItemVm)?.Id;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first makes this setup run on the first load only, even if the control is
        // unloaded and loaded again.
        Loaded -= OnLoaded;
        // The region's provider is preferred; the global one is used when the region gives none.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        // The logger may stay null; every log call below uses a null-conditional call.
        _logger = services.GetService<ILoggerFactory>()?.CreateLogger<UsersControl>();
        // A host may set a view model of its own whose Model is an IUsersModel (the tenant-admin
        // blade does); otherwise the screen uses the tenant's own users.
        if (ModelOf(DataContext) is null)
        {
            DataContext = services.GetRequiredService<UsersViewModel>();
        }
        // Read again after the possible replacement so _model follows the final DataContext; if no
        // IUsersModel is found it stays null and RefreshListAsync returns without loading.
        _model = ModelOf(DataContext);
        await RefreshListAsync();
    }

    /// <summary>
    /// Found by reflection on a public property named Model, so any view model type with such a
    /// property works; null for a null view model, a missing property or a value that is not an
    /// IUsersModel.
    /// </summary>
    private static IUsersModel? ModelOf(object? viewModel) =>
        viewModel?.GetType().GetProperty("Model")?.GetValue(viewModel) as IUsersModel;

    /// <summary>Reloads the user list from the server and re-applies the search.</summary>
    public async Task RefreshListAsync()
    {
        if (_model is null)
        {
            return;
        }
        try
        {
            // The server refresh runs first so ReadUsersAsync reads the reloaded list; it cannot
            // be cancelled from here.
            await _model.Refresh(CancellationToken.None);
            await ReadUsersAsync();
            // A success hides the error panel again, so after a failed load the Retry button
            // restores the list.
            ErrorPanel.Visibility = Visibility.Collapsed;
            ListScrollViewer.Visibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Failed to load users");
            ErrorMessage.Text = "Failed to load users. " + ex.Message;
            ErrorPanel.Visibility = Visibility.Visible;
            ListScrollViewer.Visibility = Visibility.Collapsed;
        }
    }

    private async Task ReadUsersAsync()
    {
        // Awaiting the Users state yields its current items; a null answer becomes an empty list
        // so the filter never sees null.
        _allUsers = (await _model!.Users)?.ToList() ?? new List<UserSummaryDto>();
        ApplyFilter();
    }

    /// <summary>
    /// Splits the users matching the search into internal users and consumer-only users. The consumer
    /// rows are built only while their group is open.
    /// </summary>
    private void ApplyFilter()
    {
        // The trimmed search text; an empty term matches every user.
        var term = SearchBox.Text?.Trim() ?? string.Empty;
        var allowImpersonate = _model?.CanImpersonate == true;
        // Matches case-insensitively on email, file-as, entity name or any role name, then sorts
        // by email ignoring case. For example, "adm" matches a user holding the Administrator role
        // even if the email lacks it.
        var matches = _allUsers.Where(u => term.Length == 0
            || (u.Email ?? string.Empty).Contains(term, StringComparison.OrdinalIgnoreCase)
            || (u.EntityFileAs ?? string.Empty).Contains(term, StringComparison.OrdinalIgnoreCase)
            || (u.EntityName ?? string.Empty).Contains(term, StringComparison.OrdinalIgnoreCase)
            || (u.RoleNames ?? new List<string>()).Any(r => r.Contains(term, StringComparison.OrdinalIgnoreCase)))
            .OrderBy(u => u.Email, StringComparer.OrdinalIgnoreCase)
            .ToList();
        // Rows for which IsConsumerOnly is false go to the internal list; the rest are kept for
        // the consumer group.
        var internalRows = matches.Where(u => !IsConsumerOnly(u)).Select(u => ToListItem(u, allowImpersonate)).ToList();
        var consumers = matches.Where(IsConsumerOnly).ToList();
        // Captured before the sources are replaced so the same user can be re-selected among the
        // new rows; a user the search now excludes ends with no selection.
        var selectedId = SelectedUserId;

        // Re-selecting the previous user here must not start a second detail fetch, hence the
        // suppression until the lists are rebuilt.
        _suppressSelection = true;
        try
        {
            InternalList.ItemsSource = internalRows;
            InternalList.SelectedItem = internalRows.FirstOrDefault(r => r.Id == selectedId);
            // Consumer rows are built only while the group is open; a closed group keeps its
            // previous rows until Expanding rebuilds them.
            if (ConsumerExpander.IsExpanded)
            {
                var consumerRows = consumers.Select(u => ToListItem(u, allowImpersonate)).ToList();
                ConsumerList.ItemsSource = consumerRows;
                ConsumerList.SelectedItem = consumerRows.FirstOrDefault(r => r.Id == selectedId);
            }
        }
        finally
        {
            _suppressSelection = false;
        }
        // Both badges count every match, including consumers whose group is closed.
        InternalCountBadge.Value = internalRows.Count;
        ConsumerCountBadge.Value = consumers.Count;
    }

    private void SearchBox_TextChanged(object sender, TextChangedEventArgs e) => ApplyFilter();

    private async void RetryButton_Click(object sender, RoutedEventArgs e) => await RefreshListAsync();

    private void ConsumerExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        // Opening the group rebuilds its rows from the current search; this filter looks at email
        // and file-as only, and no selection is restored here.
        var allowImpersonate = _model?.CanImpersonate == true;
        _suppressSelection = true;
        try
        {
            ConsumerList.ItemsSource = _allUsers
                .Where(IsConsumerOnly)
                .Where(u => string.IsNullOrWhiteSpace(SearchBox.Text)
                    || (u.Email ?? string.Empty).Contains(SearchBox.Text.Trim(), StringComparison.OrdinalIgnoreCase)
                    || (u.EntityFileAs ?? string.Empty).Contains(SearchBox.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                .OrderBy(u => u.Email, StringComparer.OrdinalIgnoreCase)
                .Select(u => ToListItem(u, allowImpersonate))
                .ToList();
        }
        finally
        {
            _suppressSelection = false;
        }
    }

    private async void InternalList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null or non-row selection, such as a row being deselected, loads nothing.
        if (_suppressSelection || InternalList.SelectedItem is not UserListItemVm row)
        {
            return;
        }
        // Clearing the other list under suppression keeps its handler from running, so only this
        // selection fetches a detail.
        _suppressSelection = true;
        ConsumerList.SelectedItem = null;
        _suppressSelection = false;
        await SelectUserAsync(row.Id);
    }

    private async void ConsumerList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || ConsumerList.SelectedItem is not UserListItemVm row)
        {
            return;
        }
        _suppressSelection = true;
        InternalList.SelectedItem = null;
        _suppressSelection = false;
        await SelectUserAsync(row.Id);
    }

    private async Task SelectUserAsync(int userId)
    {
        if (_model is null)
        {
            return;
        }
        // Busy is set for the fetch and cleared in the finally block whether or not the detail
        // arrives.
        MasterDetail.SetBusy(true);
        try
        {
            // A row selected later wins over this fetch, whichever of the two answers first.
            var selection = ++_selectionGeneration;
            var detail = await _model.GetDetail(userId);
            // For example, selecting A takes number 1 and then B takes 2; if A's answer arrives
            // last, 1 differs from 2 and it is discarded.
            if (selection != _selectionGeneration)
            {
                return;
            }
            await RenderAsync(detail);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Failed to load user {UserId}", userId);
            // On failure the previously shown detail stays on screen and a dialog gives the
            // server's message.
            await ShowInfo("Couldn't load the user", ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    /// <summary>Shows a user's detail and follows its role and channel check boxes.</summary>
    private async Task RenderAsync(UserDetailDto detail)
    {
        // Set before ShowDetail so the id of the user being shown is known while the detail is
        // filled.
        _renderedUserId = detail.Id;
        ActionBar.ShowDelete = true;
        await ShowDetail(detail);
        // Handlers are attached after ShowDetail, to the role and channel rows present then;
        // ticking a role recomputes the effective permissions and the dirty state, ticking a
        // channel only the dirty state.
        foreach (var role in _systemRoleVms.Concat(_customRoleVms))
        {
            role.PropertyChanged += (_, _) =>
            {
                RecomputeEffectivePermissions();
                UpdateValidationAndDirty();
            };
        }
        foreach (var channel in _channelVms)
        {
            channel.PropertyChanged += (_, _) => UpdateValidationAndDirty();
        }
    }

    // ------------------------------------------------------------------ helpers ShowDetail calls

    private async Task<ImageSource?> LoadAvatarImageAsync(UserDetailDto detail)
    {
        // Without a registered client no avatar is fetched and null is returned.
        var client = ServiceLocator.GetService<IGaltaroClient>();
        if (client is null)
        {
            return null;
        }
        var bytes = await AvatarImageHelper.FetchBytesAsync(client, detail);
        return await AvatarImageHelper.ToBitmapImageAsync(bytes);
    }

    /// <summary>
    /// Fills the tenant-access chips of the user with this email; the panel shows only on a model that
    /// manages cross-tenant access.
    /// </summary>
    private async Task HydrateTenantAccessAsync(string email)
    {
        // Cleared before any check, so an early return or a hidden panel leaves no previous user's
        // access for the add and remove handlers.
        _tenantAccess = null;
        _chosenTenant = null;
        TenantAccessChips.ItemsSource = null;
        if (_model is null || !_model.CanManageTenantAccess || string.IsNullOrWhiteSpace(email))
        {
            TenantAccessPanel.Visibility = Visibility.Collapsed;
            return;
        }
        // Captured before the await and compared after it.
        var generation = _renderGeneration;
        var access = await _model.GetTenantAccess(email);
        // Dropped when another user's render started meanwhile; that render fetches its own.
        if (generation != _renderGeneration)
        {
            return;
        }
        _tenantAccess = access;
        TenantAccessChips.ItemsSource = access.Tenants;
        // The count chooses the wording: 1 gives "1 tenant", 0 or 3 give "0 tenants" or "3
        // tenants".
        TenantAccessSummary.Text = access.Tenants.Count == 1
            ? "Has access to 1 tenant."
            : $"Has access to {access.Tenants.Count} tenants.";
        // The add row shows only when at least one tenant can still be added.
        AddTenantRow.Visibility = access.AddableTenants.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        AddTenantBox.Text = string.Empty;
        TenantAccessPanel.Visibility = Visibility.Visible;
    }

    /// <summary>Administrator, then employee, then consumer, then the other system roles.</summary>
    private static int SystemRoleSortKey(RoleSummaryDto r) => r.Name?.ToLowerInvariant() switch
    {
        "administrator" => 0,
        "employee" => 1,
        "consumer" => 2,
        _ => 99,
    };

    private async Task<IReadOnlyList<PermissionDto>> BuildPermissionsAsync()
    {
        // A null permission list is turned into an empty one.
        var all = await _model!.AllPermissions;
        return all?.ToList() ?? new List<PermissionDto>();
    }

    /// <summary>The permissions granted through the ticked roles, listed against every permission.</summary>
    private void RecomputeEffectivePermissions()
    {
        // The union of the permissions of every ticked role; for example roles granting {10,11}
        // and {11,12} give {10,11,12}, each id once.
        var effective = _systemRoleVms.Concat(_customRoleVms)
            .Where(r => r.IsInRole)
            .SelectMany(r => _rolePerms.TryGetValue(r.RoleId, out var perms) ? perms : Enumerable.Empty<int>())
            .ToHashSet();
        // Every permission is listed, sorted by name in the current culture ignoring case, and
        // flagged when one of the ticked roles grants it.
        var rows = _allPerms
            .OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase)
            .Select(p => new PermissionRowVm(p.Name, effective.Contains(p.Id)))
            .ToList();
        PermissionsItems.ItemsSource = rows;
        // The empty-state text shows only when there are no permissions at all, not when none are
        // effective.
        NoPermissionsText.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The roles to save: the ticked visible roles plus the user's roles this screen does not list
    /// (system roles are hidden from a caller without the tenant-admin capability).
    /// </summary>
    private HashSet<int> CurrentRoleIds()
    {
        // For example, with snapshot roles {1,5}, listed roles {1,2,3} and only 2 ticked, the
        // result is {2} plus hidden 5, so {2,5}: role 1 is removed, role 5 kept.
        var listed = _systemRoleVms.Concat(_customRoleVms).ToList();
        var listedIds = listed.Select(r => r.RoleId).ToHashSet();
        var ids = listed.Where(r => r.IsInRole).Select(r => r.RoleId).ToHashSet();
        if (_snapshot is not null)
        {
            ids.UnionWith(_snapshot.RoleIds.Where(id => !listedIds.Contains(id)));
        }
        return ids;
    }

    /// <summary>
    /// Only the ticked channels; the snapshot is not merged here.
    /// </summary>
    private HashSet<int> CurrentChannelIds() =>
        _channelVms.Where(c => c.IsMonitored).Select(c => c.ChannelId).ToHashSet();

    /// <summary>
    /// The required-field check of the detail: a user keeps at least one system role (when system roles
    /// are listed) and a valid email; Save is refused otherwise.
    /// </summary>
    private void UpdateValidationAndDirty()
    {
        // When no system roles are listed, the role rule passes.
        var rolesValid = _systemRoleVms.Count == 0 || _systemRoleVms.Any(r => r.IsInRole);
        ValidationHint.Visibility = rolesValid ? Visibility.Collapsed : Visibility.Visible;
        // Save is enabled on validity alone; whether anything changed is reported separately as
        // IsDirty.
        ActionBar.CanSave = rolesValid && NewUserDialog.LooksLikeEmail(EmailBox.Text);
        // Dirty when the trimmed email differs ordinally (so a case change counts), the active
        // flag differs, or the role or channel sets differ regardless of order; with no snapshot
        // it is never dirty.
        ActionBar.IsDirty = _snapshot is not null
            && (!string.Equals(_pendingEmail.Trim(), _snapshot.Email, StringComparison.Ordinal)
                || _pendingIsActive != _snapshot.IsActive
                || !CurrentRoleIds().SetEquals(_snapshot.RoleIds)
                || !CurrentChannelIds().SetEquals(_snapshot.MonitoredChannelIds));
    }

    // ------------------------------------------------------------------ detail handlers

    private void EmailBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_isApplyingRender)
        {
            return;
        }
        // A null text is stored as empty so the later Trim is never called on null.
        _pendingEmail = EmailBox.Text ?? string.Empty;
        UpdateValidationAndDirty();
    }

    private void ActiveToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (_isApplyingRender)
        {
            return;
        }
        _pendingIsActive = ActiveToggle.IsOn;
        UpdateValidationAndDirty();
    }

    private void EntityLink_Click(object sender, RoutedEventArgs e)
    {
        // Without an entity the link does nothing.
        if (_pendingEntityId <= 0)
        {
            return;
        }
        // The shell opens the entity record on this request.
        ServiceLocator.GetService<ICurrentEntityService>()?.RequestGoToEntity(_pendingEntityId);
    }

    private async void SendPasswordLinkButton_Click(object sender, RoutedEventArgs e)
    {
        if (_model is null || _snapshot is null)
        {
            return;
        }
        SendPasswordLinkButton.IsEnabled = false;
        PasswordLinkRing.IsActive = true;
        try
        {
            // The server's message is shown if it sends one; otherwise the text depends on whether
            // the link was sent, naming the returned email or the snapshot's.
            var result = await _model.SendPasswordLink(_snapshot.Id);
            PasswordLinkResult.Text = result.Message
                ?? (result.Sent ? $"A link was sent to {result.Email ?? _snapshot.Email}." : "The link was not sent.");
        }
        catch (Exception ex)
        {
            PasswordLinkResult.Text = "The link could not be sent: " + ex.Message;
        }
        finally
        {
            // Run on success and failure alike, so the result text always shows and the button
            // becomes usable again.
            PasswordLinkResult.Visibility = Visibility.Visible;
            PasswordLinkRing.IsActive = false;
            SendPasswordLinkButton.IsEnabled = true;
        }
    }

    private async void AvatarBorder_Tapped(object sender, TappedRoutedEventArgs e)
    {
        if (_model is null || _snapshot is null)
        {
            return;
        }
        var picker = new Windows.Storage.Pickers.FileOpenPicker();
        picker.FileTypeFilter.Add(".png");
        picker.FileTypeFilter.Add(".jpg");
        picker.FileTypeFilter.Add(".jpeg");
        var file = await picker.PickSingleFileAsync();
        // Cancelling the picker leaves everything unchanged.
        if (file is null)
        {
            return;
        }
        // Captured before the reads and upload, so the avatar goes to the user shown when the
        // avatar was tapped.
        var userId = _snapshot.Id;
        try
        {
            byte[] bytes;
            // The whole file is read into memory before the upload.
            using (var stream = await file.OpenStreamForReadAsync())
            using (var buffer = new MemoryStream())
            {
                await stream.CopyToAsync(buffer);
                bytes = buffer.ToArray();
            }
            // A file with no content type is sent as generic binary.
            var contentType = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
            // Both users models upload the avatar, under differently named crop tuples, so the call is
            // bound at run time.
            await (Task)((dynamic)_model).UploadAvatarAsync(userId, bytes, file.Name, contentType);
            // Reloading the user fetches a fresh detail that shows the new avatar.
            await SelectUserAsync(userId);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Avatar upload failed for user {UserId}", userId);
            await ShowInfo("Couldn't change the avatar", ex.Message);
        }
    }

    private async void ActionBar_SaveRequested(object? sender, EventArgs e)
    {
        if (_model is null || _snapshot is null)
        {
            return;
        }
        // Every comparison below uses the detail as it was when Save was pressed.
        var detail = _snapshot;
        var ct = CancellationToken.None;
        MasterDetail.SetBusy(true);
        try
        {
            // Trimmed and compared ordinally, so a change only in letter case is saved.
            var email = (EmailBox.Text ?? string.Empty).Trim();
            if (!string.Equals(email, detail.Email, StringComparison.Ordinal))
            {
                // Only the email changes here; the other fields, roles included, are sent as in
                // the snapshot, and a role edit is saved by the next step.
                await _model.UpdateUser(new UserDto
                {
                    Id = detail.Id,
                    EntityId = detail.EntityId,
                    Email = email,
                    IsEmailVerified = detail.IsEmailVerified,
                    RoleIds = detail.RoleIds.ToList(),
                    AvatarPath = detail.AvatarPath,
                    AvatarContentType = detail.AvatarContentType,
                    IsActive = detail.IsActive,
                    LastLogin = detail.LastLogin,
                }, ct);
            }
            // Each part is saved only when it differs, in the order email, roles, channels,
            // active; a failure stops the later steps while the earlier ones stay saved.
            var roleIds = CurrentRoleIds();
            if (!roleIds.SetEquals(detail.RoleIds))
            {
                await _model.SaveRoles(detail.Id, roleIds, ct);
            }
            var channelIds = CurrentChannelIds();
            if (!channelIds.SetEquals(detail.MonitoredChannelIds))
            {
                await _model.SaveMonitoredChannels(detail.Id, channelIds, ct);
            }
            if (ActiveToggle.IsOn != detail.IsActive)
            {
                await _model.SetActive(detail.Id, ActiveToggle.IsOn, ct);
            }
            // The list is reread and the user reloaded, so the snapshot and rows reflect what the
            // server now holds.
            await ReadUsersAsync();
            await SelectUserAsync(detail.Id);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Failed to save user {UserId}", detail.Id);
            await ShowInfo("Couldn't save the user", ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private async void ActionBar_CancelRequested(object? sender, EventArgs e)
    {
        if (_snapshot is not null)
        {
            // Re-rendering the snapshot puts back the loaded values and discards the edits.
            await RenderAsync(_snapshot);
        }
    }

    /// <summary>The action bar has already asked for confirmation (DeleteConfirmMessage).</summary>
    private async void ActionBar_DeleteRequested(object? sender, EventArgs e)
    {
        if (_model is null || _snapshot is null)
        {
            return;
        }
        var userId = _snapshot.Id;
        MasterDetail.SetBusy(true);
        try
        {
            await _model.Delete(userId, CancellationToken.None);
            // The rendered id and detail are cleared before the list is reread, since the deleted
            // user no longer exists.
            _renderedUserId = null;
            await ShowDetail(null);
            await ReadUsersAsync();
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Failed to delete user {UserId}", userId);
            await ShowInfo("Couldn't delete the user", ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private async void AddUserButton_Click(object sender, RoutedEventArgs e)
    {
        var client = ServiceLocator.GetService<IGaltaroClient>();
        if (_model is null || client is null)
        {
            return;
        }
        // Passed to the dialog as a flag; a missing capability service counts as no capability.
        var hasTenantAdminCapability = ServiceLocator.GetService<ICapabilityService>()?
            .HasCapability(CapabilityEnum.TenantAdministration) == true;
        var outcome = await NewUserDialog.RunAsync(XamlRoot, _model, client, hasTenantAdminCapability);
        // A null outcome means nothing was sent, and the list is left as it is.
        if (outcome is { } invited)
        {
            await RefreshListAsync();
            await ShowInfo("Invitation sent", invited.Result.Message ?? $"An invitation was sent to {invited.Submitted.Email}.");
        }
    }

    // ------------------------------------------------------------------ tenant access

    private void AddTenantBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typing filters; programmatic text changes are ignored. Typing also clears the
        // chosen tenant, so Add needs a fresh pick from the suggestions.
        if (args.Reason != AutoSuggestionBoxTextChangeReason.UserInput || _tenantAccess is null)
        {
            return;
        }
        _chosenTenant = null;
        var text = sender.Text?.Trim() ?? string.Empty;
        // An empty text lists every addable tenant; otherwise names containing the text, ignoring
        // case.
        sender.ItemsSource = _tenantAccess.AddableTenants
            .Where(t => text.Length == 0 || t.TenantName.Contains(text, StringComparison.OrdinalIgnoreCase))
            .ToList();
    }

    private void AddTenantBox_SuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        // A chosen item of any other type leaves no tenant chosen.
        _chosenTenant = args.SelectedItem as AddableTenantDto;
    }

    private async void AddTenantButton_Click(object sender, RoutedEventArgs e)
    {
        if (_model is null || _tenantAccess is null || _chosenTenant is null)
        {
            return;
        }
        AddTenantRing.IsActive = true;
        try
        {
            var result = await _model.AddTenantAccess(_tenantAccess.GlobalUserId, _chosenTenant.TenantId);
            // Only the first non-blank warning among the result items is shown.
            var warning = result.Items.Select(i => i.Warning).FirstOrDefault(w => !string.IsNullOrWhiteSpace(w));
            if (warning is not null)
            {
                await ShowInfo("Tenant access", warning);
            }
            // Refilling the panel reloads the access lists and resets the chosen tenant and the
            // input box.
            await HydrateTenantAccessAsync(_pendingEmail);
        }
        catch (Exception ex)
        {
            await ShowInfo("Couldn't add tenant access", ex.Message);
        }
        finally
        {
            AddTenantRing.IsActive = false;
        }
    }

    private async void RemoveTenant_Click(object sender, RoutedEventArgs e)
    {
        // The tenant id travels in the clicked element's Tag; a Tag that is not an int is ignored.
        if (_model is null || _tenantAccess is null || (sender as FrameworkElement)?.Tag is not int tenantId)
        {
            return;
        }
        try
        {
            await _model.RemoveTenantAccess(_tenantAccess.GlobalUserId, tenantId);
            await HydrateTenantAccessAsync(_pendingEmail);
        }
        catch (Exception ex)
        {
            await ShowInfo("Couldn't remove tenant access", ex.Message);
        }
    }

    // ------------------------------------------------------------------ rows

    /// <summary>One role check box of the detail.</summary>
    public sealed class RoleCheckVm : INotifyPropertyChanged
    {
        /// <summary>
        /// The setter raises PropertyChanged only on an actual change, so setting the same value
        /// neither recomputes permissions nor touches the dirty state.
        /// </summary>
        private bool _isInRole;

        public int RoleId { get; init; }
        public string RoleName { get; init; } = string.Empty;
        public string CheckBox { get; init; } = string.Empty;
        public string Caption { get; init; } = string.Empty;

        public bool IsInRole
        {
            get => _isInRole;
            set
            {
                if (_isInRole == value)
                {
                    return;
                }
                _isInRole = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsInRole)));
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }

    /// <summary>One channel check box of the detail.</summary>
    public sealed class ChannelCheckVm : INotifyPropertyChanged
    {
        /// <summary>
        /// As with roles, only a real change of the monitored flag raises PropertyChanged and so
        /// updates the dirty state.
        /// </summary>
        private bool _isMonitored;

        public int ChannelId { get; init; }
        public string ChannelName { get; init; } = string.Empty;
        public string CheckBox { get; init; } = string.Empty;

        public bool IsMonitored
        {
            get => _isMonitored;
            set
            {
                if (_isMonitored == value)
                {
                    return;
                }
                _isMonitored = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsMonitored)));
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }

    /// <summary>One permission of the effective-permissions list.</summary>
    public sealed record PermissionRowVm(string Name, bool IsEffective);
}
