/*
 * Manages custom-field filters for the owner type chosen in OwnerCombo, and the match rules of the
 * selected filter. Changing the owner reloads that owner's filters and clears the rules panel.
 * Selecting a filter loads its rules, but only for OrderItem filters; other owners get a note
 * instead. The add, edit and delete handlers build ContentDialogs in code, call the tenant Entity
 * client, then reload the affected list. Every server call needs _client, which is resolved once
 * on first load; until then each handler returns without doing anything.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

/// <summary>
/// Filters panel: per-owner-type filter CRUD and match rules for the selected filter.
/// </summary>
public sealed partial class CustomFieldFiltersControl : UserControl
{
    /// <summary>
    /// Stays null until OnLoaded runs, so any event that fires before loading is ignored.
    /// </summary>
    private IGaltaroClient? _client;

    public CustomFieldFiltersControl()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
    }

    /// <summary>
    /// Falls back to OrderItem while the combo has no selection, for example before OnLoaded fills
    /// it.
    /// </summary>
    private CustomFieldOwnerType SelectedOwner =>
        OwnerCombo.SelectedItem is CustomFieldOwnerType ot ? ot : CustomFieldOwnerType.OrderItem;

    private FilterAdminDto? SelectedFilter => FiltersList.SelectedItem as FilterAdminDto;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribes so that loading the control again does not re-resolve the client or reset
        // the owner selection.
        this.Loaded -= OnLoaded;
        // Uses the navigation region's service provider when there is one, otherwise the global
        // ServiceLocator.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetService<IGaltaroClient>();
        OwnerCombo.ItemsSource = Enum.GetValues<CustomFieldOwnerType>();
        OwnerCombo.SelectedIndex = 0; // triggers SelectionChanged -> ReloadFiltersAsync
    }

    private async void OwnerCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => await ReloadFiltersAsync();

    private async Task ReloadFiltersAsync()
    {
        if (_client is null)
            return;

        var filters = await _client.GaltaroTenant.Entity.GetFiltersAsync(SelectedOwner);
        FiltersList.ItemsSource = filters;
        // Clears the selection so no filter from the previous owner stays selected; ClearRules
        // then empties the rules panel either way.
        FiltersList.SelectedItem = null;
        ClearRules();
    }

    private void ClearRules()
    {
        RulesList.ItemsSource = null;
        AddRuleButton.IsEnabled = false;
        RulesNote.Visibility = Visibility.Collapsed;
    }

    private async void FiltersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => await LoadRulesAsync();

    private async Task LoadRulesAsync()
    {
        // Covers both an unresolved client and a cleared filter selection, such as the one
        // ReloadFiltersAsync makes.
        if (_client is null || SelectedFilter is null)
        {
            ClearRules();
            return;
        }

        // Match rules are only managed for Order filters.
        if (SelectedOwner != CustomFieldOwnerType.OrderItem)
        {
            RulesList.ItemsSource = null;
            AddRuleButton.IsEnabled = false;
            RulesNote.Text = $"Match-rule editing for {SelectedOwner} filters is coming soon.";
            RulesNote.Visibility = Visibility.Visible;
            return;
        }

        RulesNote.Visibility = Visibility.Collapsed;
        AddRuleButton.IsEnabled = true;
        RulesList.ItemsSource = await _client.GaltaroTenant.Entity.GetEntityFilterRulesAsync(SelectedFilter.Id);
    }

    private async void AddFilter_Click(object sender, RoutedEventArgs e)
        => await ShowFilterDialogAsync(null);

    private async void EditFilter_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: FilterAdminDto existing })
            await ShowFilterDialogAsync(existing);
    }

    private async Task ShowFilterDialogAsync(FilterAdminDto? existing)
    {
        if (_client is null)
            return;

        // The owner is captured before the dialog opens, so the upsert goes to the owner whose
        // editors were shown.
        var owner = this.SelectedOwner;
        var nameBox = new TextBox { Header = "Name", Text = existing?.Name ?? string.Empty, HorizontalAlignment = HorizontalAlignment.Stretch };
        CheckBox? inactiveCheck = null;
        CheckBox? excludeCancelledCheck = null;
        TextBox? nameLikeBox = null;

        var panel = new StackPanel { Spacing = 10, Width = 360 };
        panel.Children.Add(nameBox);

        // Only OrderItem filters get an Inactive box, and only Event filters get the cancelled and
        // name-like editors. Other owners show just the name.
        if (owner == CustomFieldOwnerType.OrderItem)
        {
            inactiveCheck = new CheckBox { Content = "Inactive", IsChecked = existing?.Inactive ?? false };
            panel.Children.Add(inactiveCheck);
        }
        else if (owner == CustomFieldOwnerType.Event)
        {
            excludeCancelledCheck = new CheckBox { Content = "Exclude cancelled", IsChecked = existing?.ExcludeCancelled ?? false };
            nameLikeBox = new TextBox { Header = "Name like", Text = existing?.NameLike ?? string.Empty, HorizontalAlignment = HorizontalAlignment.Stretch };
            panel.Children.Add(excludeCancelledCheck);
            panel.Children.Add(nameLikeBox);
        }

        var dlg = new ContentDialog
        {
            Title = existing is null ? "Add filter" : "Edit filter",
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot,
            IsPrimaryButtonEnabled = false,
        };
        EditorDialogChrome.Apply(dlg, panel);

        // Editors save only when the values differ from the opened ones.
        // New filters can always save.
        var isNew = existing is null;
        // Taken before any handler is attached, so it reflects the values the dialog opened with.
        // For an OrderItem filter named Weekly with Inactive unchecked it is
        // "Weekly|False|False|".
        var baseline = Signature();
        string Signature() => string.Join(
            "|",
            nameBox.Text,
            inactiveCheck?.IsChecked == true,
            excludeCancelledCheck?.IsChecked == true,
            nameLikeBox?.Text ?? string.Empty);

        // Save needs a non-blank name. An edit also needs a signature that differs from the
        // baseline. Save starts disabled, so a new filter enables it only once a name is typed.
        void OnChanged(object s, RoutedEventArgs e)
            => dlg.IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(nameBox.Text) && (isNew || Signature() != baseline);

        nameBox.TextChanged += OnChanged;
        if (inactiveCheck is not null)
        {
            inactiveCheck.Checked += OnChanged;
            inactiveCheck.Unchecked += OnChanged;
        }
        if (excludeCancelledCheck is not null)
        {
            excludeCancelledCheck.Checked += OnChanged;
            excludeCancelledCheck.Unchecked += OnChanged;
        }
        if (nameLikeBox is not null)
            nameLikeBox.TextChanged += OnChanged;

        var result = await dlg.ShowAsync();
        // Repeats the blank-name check, so a dialog closed with Primary and no name saves nothing.
        if (result != ContentDialogResult.Primary || string.IsNullOrWhiteSpace(nameBox.Text))
            return;

        // A new filter is sent with Id 0. Flags whose controls were not shown are sent as false.
        var dto = new FilterAdminDto
        {
            Id = existing?.Id ?? 0,
            Name = nameBox.Text,
            Inactive = inactiveCheck?.IsChecked ?? false,
            ExcludeCancelled = excludeCancelledCheck?.IsChecked ?? false,
            NameLike = string.IsNullOrWhiteSpace(nameLikeBox?.Text) ? null : nameLikeBox!.Text,
        };

        await _client.GaltaroTenant.Entity.UpsertFilterAsync(owner, dto);
        await ReloadFiltersAsync();
    }

    private async void DeleteFilter_Click(object sender, RoutedEventArgs e)
    {
        // The delete button's Tag must hold the filter id as an int; otherwise nothing happens.
        if (_client is null || sender is not FrameworkElement { Tag: int id })
            return;

        var dlg = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Delete this filter? Its match rules and field templates will be orphaned.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);

        if (await dlg.ShowAsync() != ContentDialogResult.Primary)
            return;

        // The owner is read when the deletion is confirmed, not when the dialog opened.
        await _client.GaltaroTenant.Entity.DeleteFilterAsync(SelectedOwner, id);
        await ReloadFiltersAsync();
    }

    private async void AddRule_Click(object sender, RoutedEventArgs e)
    {
        // Applies the same OrderItem-only rule as LoadRulesAsync.
        if (_client is null || SelectedFilter is null || SelectedOwner != CustomFieldOwnerType.OrderItem)
            return;

        var kindCombo = new ComboBox { Header = "Rule type", ItemsSource = Enum.GetValues<EntityFilterRuleKind>(), HorizontalAlignment = HorizontalAlignment.Stretch };
        var optionCombo = new ComboBox { Header = "Value", DisplayMemberPath = "Name", SelectedValuePath = "Id", HorizontalAlignment = HorizontalAlignment.Stretch };
        var notCheck = new CheckBox { Content = "Exclude (NOT)" };

        // Replaces the value list with the options for the chosen rule kind each time the kind
        // changes.
        async void OnKindChanged(object s, SelectionChangedEventArgs ev)
        {
            if (kindCombo.SelectedItem is EntityFilterRuleKind kind)
                optionCombo.ItemsSource = await _client.GaltaroTenant.Entity.GetEntityFilterRuleOptionsAsync(kind);
        }

        kindCombo.SelectionChanged += OnKindChanged;
        // The handler is attached first, so this selection loads the options for the first rule
        // kind.
        kindCombo.SelectedIndex = 0; // load the first rule type's options

        var panel = new StackPanel { Spacing = 10, Width = 360 };
        panel.Children.Add(kindCombo);
        panel.Children.Add(optionCombo);
        panel.Children.Add(notCheck);

        var dlg = new ContentDialog
        {
            Title = "Add match rule",
            PrimaryButtonText = "Add",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot,
        };
        EditorDialogChrome.Apply(dlg, panel);

        var result = await dlg.ShowAsync();
        // Nothing is added if the options never loaded or no value was picked, because
        // SelectedValue is then not an int id.
        if (result != ContentDialogResult.Primary || kindCombo.SelectedItem is not EntityFilterRuleKind kind || optionCombo.SelectedValue is not int refId)
            return;

        var rule = new EntityFilterRuleDto { Kind = kind, RefId = refId, IsNot = notCheck.IsChecked ?? false };
        // SelectedFilter is read after the dialog closes, so the rule is attached to whichever
        // filter is selected at that moment.
        await _client.GaltaroTenant.Entity.UpsertEntityFilterRuleAsync(SelectedFilter.Id, rule);
        await LoadRulesAsync();
    }

    private async void DeleteRule_Click(object sender, RoutedEventArgs e)
    {
        // Rule deletion asks for no confirmation; it removes the rule and reloads the list
        // straight away.
        if (_client is null)
            return;

        if (sender is not FrameworkElement { Tag: EntityFilterRuleDto rule })
            return;

        // Deletion is keyed by the rule's kind and its id, both taken from the row's Tag.
        await _client.GaltaroTenant.Entity.DeleteEntityFilterRuleAsync(rule.Kind, rule.Id);
        await LoadRulesAsync();
    }
}
