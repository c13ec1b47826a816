// The "maintenance.roles" screen: lists the roles of
// RolesModel, shows the selected role's permissions as check boxes, and adds (AddRoleDialog), saves the
// permission set of, and deletes a role through the model.
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Roles;

public sealed partial class RolesControl : UserControl
{
    /// <summary>
    /// The role shown in the detail pane, and the baseline the dirty check compares against; null
    /// when nothing is selected or after a delete.
    /// </summary>
    private RoleDto? _role;
    /// <summary>
    /// Rebuilt on every load; each entry calls UpdateDirty when its check box changes.
    /// </summary>
    private List<PermissionCheckVm> _permissions = new();

    public RolesControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private RolesViewModel? ViewModel => DataContext as RolesViewModel;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed at once, so the view model is resolved on the first load only; a
        // DataContext already set from outside is kept as it is.
        Loaded -= OnLoaded;
        if (DataContext is not RolesViewModel)
        {
            var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            DataContext = services.GetRequiredService<RolesViewModel>();
        }
    }

    private async void RoleList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null selection, such as after the list is cleared, empties the detail pane instead of
        // loading.
        if (RoleList.SelectedItem is RoleSummaryDto summary)
        {
            await ShowRoleAsync(summary.Id);
        }
        else
        {
            ClearDetail();
        }
    }

    private async Task ShowRoleAsync(int roleId)
    {
        if (ViewModel is not { } vm)
        {
            return;
        }
        try
        {
            // _role and the check boxes change only after both awaits succeed; if either throws,
            // the previous role stays shown and the error bar opens.
            var role = await vm.Model.GetRole(roleId);
            var all = await vm.Model.AllPermissions ?? System.Collections.Immutable.ImmutableList<PermissionDto>.Empty;
            var granted = role.PermissionIds.ToHashSet();
            _role = role;
            // Sorted by name, ignoring case. Each box starts ticked when the role grants that id.
            // For example, a role granting {1, 3} shows 1 and 3 ticked and 2 clear.
            _permissions = all
                .OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(p => new PermissionCheckVm(p.Id, p.Name, granted.Contains(p.Id), UpdateDirty))
                .ToList();
            PermissionsItems.ItemsSource = _permissions;
            DetailTitle.Text = role.Name;
            DetailDescription.Text = role.Description ?? string.Empty;
            DeleteButton.IsEnabled = true;
            ErrorBar.IsOpen = false;
            // A freshly built list matches the role exactly, so this turns Save and Cancel off.
            UpdateDirty();
        }
        catch (Exception ex)
        {
            ShowError("Couldn't load the role.", ex);
        }
    }

    private void ClearDetail()
    {
        _role = null;
        _permissions = new();
        PermissionsItems.ItemsSource = null;
        DetailTitle.Text = "Select a role";
        DetailDescription.Text = string.Empty;
        DeleteButton.IsEnabled = false;
        UpdateDirty();
    }

    private IEnumerable<int> SelectedPermissionIds() => _permissions.Where(p => p.IsSelected).Select(p => p.Id);

    private void UpdateDirty()
    {
        // SetEquals ignores order. Ticking 2 on a role granting {1, 3} gives {1, 2, 3}, so Save
        // and Cancel are on. Unticking it again gives {1, 3}, so they are off.
        var dirty = _role is not null && !SelectedPermissionIds().ToHashSet().SetEquals(_role.PermissionIds);
        SaveButton.IsEnabled = dirty;
        CancelButton.IsEnabled = dirty;
    }

    private async void AddRole_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not { } vm)
        {
            return;
        }
        // The dialog refuses an empty name: its Add button stays disabled until the name has text.
        var name = await AddRoleDialog.ShowAsync(XamlRoot);
        if (name is null)
        {
            return;
        }
        try
        {
            // The new role is created with no description, and it is not selected here.
            await vm.CreateRole(name, null, CancellationToken.None);
            ErrorBar.IsOpen = false;
        }
        catch (Exception ex)
        {
            ShowError("Couldn't add the role.", ex);
        }
    }

    private async void Save_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not { } vm || _role is null)
        {
            return;
        }
        // Captured before any await, so the reload below uses the role that was saved even if a
        // selection change replaces _role meanwhile.
        var roleId = _role.Id;
        try
        {
            await vm.SetRolePermissions(roleId, SelectedPermissionIds().ToList(), CancellationToken.None);
            ErrorBar.IsOpen = false;
            // Reloading makes _role hold the stored permission set, so the dirty check ends false.
            await ShowRoleAsync(roleId);
        }
        catch (Exception ex)
        {
            ShowError("Couldn't save the role's permissions.", ex);
        }
    }

    /// <summary>
    /// Cancel throws away unsaved ticks by loading the role again, not by resetting the boxes here.
    /// </summary>
    private async void Cancel_Click(object sender, RoutedEventArgs e)
    {
        if (_role is not null)
        {
            await ShowRoleAsync(_role.Id);
        }
    }

    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not { } vm || _role is null)
        {
            return;
        }
        // With Close as the default button, pressing Enter cancels the delete.
        var dialog = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = $"Delete the role '{_role.Name}'?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }
        try
        {
            await vm.Model.DeleteRole(_role.Id, CancellationToken.None);
            ErrorBar.IsOpen = false;
            // The detail pane is emptied. The list's selection is not changed here.
            ClearDetail();
        }
        catch (Exception ex)
        {
            ShowError("Couldn't delete the role.", ex);
        }
    }

    private void ShowError(string message, Exception ex)
    {
        // The caller's wording becomes the title and the exception text the body; the detail pane
        // is left as it was.
        ErrorBar.Title = message;
        ErrorBar.Message = ex.Message;
        ErrorBar.IsOpen = true;
    }

    /// <summary>One permission check box; a change of IsSelected re-evaluates Save.</summary>
    private sealed class PermissionCheckVm : INotifyPropertyChanged
    {
        private readonly Action _onChanged;
        private bool _isSelected;

        public PermissionCheckVm(int id, string name, bool isSelected, Action onChanged)
        {
            Id = id;
            Name = name;
            _isSelected = isSelected;
            _onChanged = onChanged;
        }

        public int Id { get; }
        public string Name { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                // Runs after the value is stored, so UpdateDirty sees the new state. Setting the
                // same value returns early and triggers nothing.
                _onChanged();
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
