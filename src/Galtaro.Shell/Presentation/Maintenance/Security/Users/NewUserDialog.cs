/*
 * Builds and runs a "new user" invitation form in code, then submits it through the users model.
 * RunAsync loads the companies and roles, builds one dialog, and shows it in a loop. The
 * person-link button sets a flag and hides the dialog so the entity picker can take its place,
 * after which the same dialog is shown again with its fields intact. The primary-button handler
 * sends the invitation under a deferral and cancels the close on failure; on success it stores the
 * result and request for RunAsync to return. UpdateCreateEnabled enables sending only for a
 * plausible email, a ticked system role and, when the combo is shown, a chosen company.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

/// <summary>
/// "Add user" — collects what <see cref="InviteUserRequestDto"/> needs and
/// sends it through <see cref="IUsersModel.InviteUser"/>. The invitee is
/// emailed an invitation and sets their own password from the link.
///
/// Linking a person is optional; without one, a new person is created from
/// the name entered here. Employee is ticked by default.
///
/// System roles and custom roles are listed in separate sections. Tenant
/// Admin is offered only to someone who holds that capability.
/// </summary>
internal sealed class NewUserDialog
{
    /// <summary>
    /// Compared case-insensitively with role names, so "tenant admin" in any casing is also hidden
    /// from callers without the capability.
    /// </summary>
    private const string TenantAdminRoleName = "Tenant Admin";

    /// <summary>
    /// Shows the dialog. <paramref name="client"/> backs the person picker's search.
    /// Returns the result only when the server accepted the invitation.
    /// </summary>
    public static async Task<(InviteUserResultDto Result, InviteUserRequestDto Submitted)?> RunAsync(XamlRoot xamlRoot, IUsersModel model, IGaltaroClient client, bool hasTenantAdminCapability)
    {
        // The company list is best-effort — an empty answer just hides the picker.
        List<RoleSummaryDto> roles;
        IReadOnlyList<TenantCompanyDto> companies;
        try
        {
            // Any exception here is swallowed.
            companies = await model.GetCompanies();
        }
        catch
        {
            companies = Array.Empty<TenantCompanyDto>();
        }

        // Unlike the company load, this await has no catch, so a failure leaves RunAsync before
        // any dialog is built.
        var all = await model.AllRoles;
        roles = all
            // Tenant Admin is offered only to someone who holds that capability.
            .Where(r => hasTenantAdminCapability || !string.Equals(r.Name, TenantAdminRoleName, StringComparison.OrdinalIgnoreCase))
            .ToList();

        // One instance serves every pass of the loop, so typed text, ticked roles and a linked
        // person survive while the dialog is hidden for the picker.
        var dialog = new NewUserDialog(xamlRoot, model, companies, roles);
        while (true)
        {
            // Reset before each showing, so a flag left from an earlier pick cannot send a later
            // Cancel to the picker.
            dialog._pickRequested = false;
            var choice = await dialog._dialog.ShowAsync();

            if (dialog._pickRequested)
            {
                // For example, first "  Ann " and a blank last name give "Ann". If both are blank
                // the result is empty, which is passed as null so the picker opens without a
                // search.
                var seed = string.Join(" ", new[] { dialog._firstBox.Text, dialog._lastBox.Text }
                    .Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()));
                var picked = await EntityPickerDialog.PickAsync(xamlRoot, client, searchText: seed.Length == 0 ? null : seed);
                if (picked is not null)
                {
                    // A null from the picker leaves the previous link, or the lack of one,
                    // unchanged.
                    dialog.SetPickedEntity(picked);
                }

                continue;
            }

            // _result is set only after the server reports success, and OnCreateClick cancels the
            // close otherwise, so Cancel and every other close returns null.
            if (choice == ContentDialogResult.Primary
                && dialog._result is { Success: true } && dialog._submitted is { } r)
            {
                return (dialog._result, r);
            }

            return null;
        }
    }

    private readonly IUsersModel _model;
    private readonly ContentDialog _dialog;
    /// <summary>
    /// Keeps each checkbox with its role, in display order, so validation and the request read the
    /// ticked state and role id together.
    /// </summary>
    private readonly List<(CheckBox Box, RoleSummaryDto Role)> _roleBoxes = new();
    private readonly TextBox _firstBox;
    private readonly TextBox _lastBox;
    private readonly TextBox _emailBox;
    private readonly TextBlock _personText;
    private readonly HyperlinkButton _clearPersonButton;
    /// <summary>
    /// Null when there are fewer than two companies; validation and the request both treat null as
    /// needing no company.
    /// </summary>
    private readonly ComboBox? _companyBox;
    private readonly InfoBar _errorBar;
    private readonly ProgressRing _busyRing;
    private const string NewPersonText = "A new person is created with this name.";

    // Set by the link button before closing the dialog: you cannot show
    // a ContentDialog over another, and the picker searches the server.
    private bool _pickRequested;
    /// <summary>
    /// Written only by OnCreateClick after a successful invite and read by RunAsync once the dialog
    /// has closed.
    /// </summary>
    private InviteUserResultDto? _result;
    private InviteUserRequestDto? _submitted;
    /// <summary>
    /// Null means a new person is made from the typed names; otherwise its Id is sent as EntityId.
    /// </summary>
    private EntitySearchResultDto? _pickedEntity;

    private NewUserDialog(XamlRoot xamlRoot, IUsersModel model, IReadOnlyList<TenantCompanyDto> companies, List<RoleSummaryDto> roles)
    {
        _model = model;

        _firstBox = FieldTextBox("First name", "NewUserFirstNameBox");
        _lastBox = FieldTextBox("Last name", "NewUserLastNameBox");
        _emailBox = FieldTextBox("name@example.com", "NewUserEmailBox");

        _personText = new TextBlock { Text = NewPersonText, TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center, Foreground = ThemeBrush("TextFillColorSecondaryBrush") };

        var pickButton = new HyperlinkButton { Content = "Link an existing person…", Padding = new Thickness(0) };
        AutomationProperties.SetAutomationId(pickButton, "NewUserPickPersonButton");
        // The handler reads _dialog, which is assigned further down; it can only run once the
        // dialog is showing, by which time the field is set.
        pickButton.Click += (_, _) =>
        {
            _pickRequested = true;
            _dialog.Hide();
        };

        _clearPersonButton = new HyperlinkButton { Content = "Create a new person instead", Padding = new Thickness(0), Visibility = Visibility.Collapsed };
        AutomationProperties.SetAutomationId(_clearPersonButton, "NewUserClearPersonButton");
        _clearPersonButton.Click += (_, _) => SetPickedEntity(null);

        // A tenant with one company has nothing to choose between, so the combo is hidden.
        if (companies.Count > 1)
        {
            var combo = new ComboBox { ItemsSource = companies, DisplayMemberPath = nameof(TenantCompanyDto.Name), PlaceholderText = "Choose a company", HorizontalAlignment = HorizontalAlignment.Stretch };
            _companyBox = combo;
            AutomationProperties.SetAutomationId(_companyBox, "NewUserCompanyBox");
            // Choosing a company can be what enables sending, so a selection change re-runs
            // validation.
            _companyBox.SelectionChanged += (_, _) => UpdateCreateEnabled();
        }

        var systemRolesPanel = new StackPanel { Spacing = 0 };
        var customRolesPanel = new StackPanel { Spacing = 0 };
        // System roles first — they are the well-known seed roles — then custom, each alphabetical.
        foreach (var role in roles.OrderBy(r => !r.IsSystem ? 1 : 0).ThenBy(SystemRoleSortKey).ThenBy(r => r.Name, StringComparer.OrdinalIgnoreCase))
        {
            var box = new CheckBox
            {
                Content = role.Name,
                IsChecked = role.IsSystem && string.Equals(role.Name, "Employee", StringComparison.OrdinalIgnoreCase),
            };
            // Role ids keep the automation ids unique per role.
            AutomationProperties.SetAutomationId(box, $"NewUserRole_{role.Id}");
            box.Checked += (_, _) => UpdateCreateEnabled();
            box.Unchecked += (_, _) => UpdateCreateEnabled();
            _roleBoxes.Add((box, role));
            (role.IsSystem ? systemRolesPanel : customRolesPanel).Children.Add(box);
        }

        // SetPickedEntity and each new send close it; a refused or failed send opens it.
        _errorBar = new InfoBar { Severity = InfoBarSeverity.Error, IsClosable = false, IsOpen = false, Title = "Not sent" };
        AutomationProperties.SetAutomationId(_errorBar, "NewUserErrorBar");

        _busyRing = new ProgressRing { IsActive = false, Width = 20, Height = 20, HorizontalAlignment = HorizontalAlignment.Left };

        var stack = new StackPanel
        {
            Spacing = 8,
            MinWidth = 380,
            Children =
            {
                new TextBlock
                {
                    TextWrapping = TextWrapping.Wrap,
                    Text = "Emails this person an invitation. Their account is set up when they open the link, "
                        + "which confirms the address is theirs. If they already have an Galtaro sign-in, "
                        + "they keep their password.",
                },
                _errorBar,
                FieldLabel("First name"), _firstBox,
                FieldLabel("Last name"), _lastBox,
                FieldLabel("Email"), _emailBox
            },
        };
        stack.Children.Add(FieldLabel("Person"));
        stack.Children.Add(_personText);

        // Link an existing person / create a new person instead.
        var linkCreatePanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16 };
        linkCreatePanel.Children.Add(pickButton);
        linkCreatePanel.Children.Add(_clearPersonButton);
        stack.Children.Add(linkCreatePanel);

        if (_companyBox is not null)
        {
            stack.Children.Add(FieldLabel("Company"));
            stack.Children.Add(_companyBox);
        }

        stack.Children.Add(FieldLabel("System roles"));
        stack.Children.Add(systemRolesPanel);
        // The system roles header is always added, even when that panel is empty; the custom
        // section appears only when it has boxes.
        if (customRolesPanel.Children.Count > 0)
        {
            stack.Children.Add(FieldLabel("Custom roles"));
            stack.Children.Add(customRolesPanel);
        }

        stack.Children.Add(_busyRing);

        _dialog = new ContentDialog
        {
            Title = "New user",
            PrimaryButtonText = "Send invitation",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            XamlRoot = xamlRoot,
            Content = new ScrollViewer { Content = stack, MaxHeight = 560, VerticalScrollBarVisibility = ScrollBarVisibility.Auto },
        };
        AutomationProperties.SetAutomationId(_dialog, "NewUserDialog");
        ContentDialogStyleHelper.ApplyDefaultStyle(_dialog);

        _emailBox.TextChanged += (_, _) => UpdateCreateEnabled();
        _dialog.PrimaryButtonClick += OnCreateClick;
    }

    private void SetPickedEntity(EntitySearchResultDto? entity)
    {
        _pickedEntity = entity;
        // Shows FileAs, falling back to Name when FileAs is blank.
        _personText.Text = entity is null ? NewPersonText : "Linked to " + (string.IsNullOrWhiteSpace(entity.FileAs) ? entity.Name : entity.FileAs);
        _clearPersonButton.Visibility = entity is null ? Visibility.Collapsed : Visibility.Visible;
        // Hides an error left from an earlier failed send.
        _errorBar.IsOpen = false;
    }

    private void UpdateCreateEnabled()
    {
        var addressEntered = LooksLikeEmail(_emailBox.Text);
        // Reads the live controls on every call; a ticked custom role alone does not count.
        _dialog.IsPrimaryButtonEnabled =
              addressEntered
           && _roleBoxes.Any(r => r.Role.IsSystem && r.Box.IsChecked.GetValueOrDefault())
           && (_companyBox is null || _companyBox.SelectedItem is TenantCompanyDto);
    }

    /// <summary>
    /// Names are lowered before matching, and a null name falls through to 99. For example,
    /// "Employee" gives 1 and "Auditor" gives 99.
    /// </summary>
    private static int SystemRoleSortKey(RoleSummaryDto r) => r.Name?.ToLowerInvariant() switch
    {
        "administrator" => 0,
        "employee" => 1,
        "consumer" => 2,
        _ => 99,
    };

    /// <summary>
    /// An async void event handler; the deferral taken below keeps the dialog waiting until the
    /// send is settled.
    /// </summary>
    private async void OnCreateClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Captured from the controls before the await, so later edits cannot change what was sent.
        var request = new InviteUserRequestDto
        {
            FirstName = _firstBox.Text.Trim(),
            LastName = _lastBox.Text.Trim(),
            Email = _emailBox.Text.Trim(),
            // Both optional.
            EntityId = _pickedEntity?.Id,
            CompanyId = (_companyBox?.SelectedItem as TenantCompanyDto)?.Id,
            // Exactly the ticked boxes.
            RoleIds = _roleBoxes.Where(r => r.Box.IsChecked.GetValueOrDefault()).Select(r => r.Role.Id).ToList(),
        };

        // Without the deferral the dialog would act on args before the await finished, so
        // args.Cancel set later would come too late.
        var deferral = args.GetDeferral();
        try
        {
            _errorBar.IsOpen = false;
            // Disabling the button blocks a second send while the request runs.
            _dialog.IsPrimaryButtonEnabled = false;
            _busyRing.IsActive = true;
            InviteUserResultDto inviteResult;
            try
            {
                inviteResult = await _model.InviteUser(request);
            }
#pragma warning disable ERP022
            // A thrown request has no server body; show it as the same
            // retryable outcome a refusal gets.
            catch (Exception ex)
            {
                // Only the exception message is carried forward, as the warning text.
                inviteResult = new InviteUserResultDto { Warning = ex.Message };
            }
#pragma warning restore ERP022

            if (!inviteResult.Success)
            {
                // Keep the dialog open with the form as it is, so the entry
                // can be corrected and retried without retyping.
                args.Cancel = true;
                // Used when the result carries no warning text.
                _errorBar.Message = inviteResult.Warning ?? "The server didn't say why.";
                _errorBar.IsOpen = true;
                return;
            }

            _result = inviteResult;
            _submitted = request;
        }
        finally
        {
            // Runs on the cancelled path too.
            _busyRing.IsActive = false;
            // Re-checks the current inputs rather than simply re-enabling, so the button reflects
            // the form as it now stands.
            UpdateCreateEnabled();
            // Releases the dialog to act on args.Cancel: it stays open after a failure and closes
            // after a success.
            deferral.Complete();
        }
    }

    internal static bool LooksLikeEmail(string? text)
    {
        var value = (text ?? string.Empty).Trim();
        var at = value.IndexOf('@');
        return at > 0
               && at == value.LastIndexOf('@')
               && value.IndexOf('.', at) > at + 1
               && value[^1] != '.';
    }

    // Shared field chrome.
    private static TextBox FieldTextBox(string placeholder, string automationId)
    {
        var box = new TextBox { PlaceholderText = placeholder, AcceptsReturn = false };
        // If the style resource is missing or is not a Style, the box keeps its default look.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("GaltaroFieldTextBoxStyle", out var fieldStyle)
               && fieldStyle is Style style)
        {
            box.Style = style;
        }

        AutomationProperties.SetAutomationId(box, automationId);
        return box;
    }

    private static TextBlock FieldLabel(string text)
    {
        var label = new TextBlock { Text = text };
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("GaltaroFieldLabelStyle", out var labelStyle)
               && labelStyle is Style style)
        {
            label.Style = style;
        }

        return label;
    }

    private static Microsoft.UI.Xaml.Media.Brush? ThemeBrush(string key)
        => Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var b) ? b as Microsoft.UI.Xaml.Media.Brush : null;
}
