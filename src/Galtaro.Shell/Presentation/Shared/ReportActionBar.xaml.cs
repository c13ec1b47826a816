/*
 * Provides a footer bar of Message, Report and E-Sign actions aimed at an entity or an order,
 * which the host sets through dependency properties. The server client is fetched on Loaded, so
 * every handler that calls the server returns early until then. ResolveTargetEntityIdAsync picks
 * the entity that the message and e-sign paths act on. Message and e-sign template choices live in
 * fields and drive the split-button labels and check marks. The e-sign choice and the footer's
 * open flag are also stored in local settings and restored later.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.ESignature;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.ESignature;
using Galtaro.Shell.Services;
using Windows.Storage;

namespace Galtaro.Shell.Presentation.Shared;

public sealed partial class ReportActionBar : UserControl
{
    /// <summary>
    /// Local-settings key for the footer's open flag; read in the constructor and written on each
    /// toggle.
    /// </summary>
    private const string FooterOpenKey = "ReportActionBar.Open";

    /// <summary>
    /// Stays null until OnLoaded runs, so server-backed handlers do nothing when invoked before the
    /// control is loaded.
    /// </summary>
    private IGaltaroClient _client;

    // Selected e-sign template override (null = use the tenant's default).
    private int? _selectedESignTemplateId;
    private string _selectedESignTemplateName = "(tenant default)";
    /// <summary>
    /// A null id means an ad-hoc message with no template; the matching name is shown as the
    /// Message button label.
    /// </summary>
    private int? _selectedMessageTemplateId;
    private string _selectedMessageTemplateName = "Ad-hoc message";
    /// <summary>
    /// Defaults to open when no stored flag exists.
    /// </summary>
    private bool _footerOpen = true;
    /// <summary>
    /// Set while an order send is in flight so a second click can't start another request.
    /// </summary>
    private bool _eSignSending;

    /// <summary>
    /// May be null, and callers check for that; when it is null the e-sign choice is neither saved
    /// nor restored.
    /// </summary>
    private string SelectedESignTemplateKey => Galtaro.Shell.Services.SettingScope.Key(_client, "ESign.", "SelectedTemplateId");

    public static readonly DependencyProperty TargetEntityIdProperty =
        DependencyProperty.Register(
            nameof(TargetEntityId),
            typeof(int),
            typeof(ReportActionBar),
            new PropertyMetadata(0));

    /// <summary>
    /// When positive, E-Sign sends straight for this order, and entity resolution yields 0 unless
    /// TargetEntityId is also set.
    /// </summary>
    public static readonly DependencyProperty TargetOrderIdProperty =
        DependencyProperty.Register(nameof(TargetOrderId), typeof(int), typeof(ReportActionBar), new PropertyMetadata(0));

    // TrailingActions: a page's 3rd action group (per-page actions beyond standard Message/Report/
    // E-Sign), rendered by the single ContentPresenter below. Dependency property so XAML can bind it.
    public static readonly DependencyProperty TrailingActionsProperty =
        DependencyProperty.Register(
            nameof(TrailingActions),
            typeof(object),
            typeof(ReportActionBar),
            new PropertyMetadata(null, OnTrailingActionsChanged));

    public int TargetEntityId
    {
        get => (int)GetValue(TargetEntityIdProperty);
        set => SetValue(TargetEntityIdProperty, value);
    }

    public int TargetOrderId
    {
        get => (int)GetValue(TargetOrderIdProperty);
        set => SetValue(TargetOrderIdProperty, value);
    }

    public object TrailingActions
    {
        get => GetValue(TrailingActionsProperty);
        set => SetValue(TrailingActionsProperty, value);
    }

    /// <summary>
    /// Pushes the new value into the presenter, then re-applies footer state, because trailing
    /// actions force the footer visible and hide its toggle.
    /// </summary>
    private static void OnTrailingActionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var bar = (ReportActionBar)d;
        bar.TrailingActionsPresenter.Content = e.NewValue;
        bar.ApplyFooterState();
    }

    public ReportActionBar()
    {
        // Footer state is restored before Loaded so the first render already matches the stored
        // flag.
        InitializeComponent();
        RestoreFooterState();
        Loaded += OnLoaded;
        // The callback collapses the three button labels when iconOnly is true, leaving only the
        // icons.
        WidthBreakpoint.Attach(this, 560, 576, iconOnly =>
        {
            var labelVisibility = iconOnly ? Visibility.Collapsed : Visibility.Visible;
            MessageButtonLabel.Visibility = labelVisibility;
            ReportButtonLabel.Visibility = labelVisibility;
            ESignButtonLabel.Visibility = labelVisibility;
        });
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Prefers the navigation region's provider and falls back to the global locator.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetService<IGaltaroClient>();
    }

    private void RestoreFooterState()
    {
        // Only a stored bool is accepted; a missing entry or a value of another type keeps the
        // open default.
        if (ApplicationData.Current.LocalSettings.Values.TryGetValue(FooterOpenKey, out var stored) && stored is bool open)
        {
            _footerOpen = open;
        }
        ApplyFooterState();
    }

    private void FooterToggle_Click(object sender, RoutedEventArgs e)
    {
        _footerOpen = !_footerOpen;
        // Persisted on each toggle so later instances of the bar start in the same state.
        ApplicationData.Current.LocalSettings.Values[FooterOpenKey] = _footerOpen;
        ApplyFooterState();
    }

    // Trailing actions keep the footer visible and hide the toggle tab.
    private void ApplyFooterState()
    {
        bool hasTrailingActions = TrailingActions != null;
        // Example: _footerOpen false with trailing actions set gives a visible footer and a hidden
        // toggle; with no trailing actions the footer collapses.
        bool footerVisible = _footerOpen || hasTrailingActions;
        FooterBar.Visibility = footerVisible ? Visibility.Visible : Visibility.Collapsed;
        FooterToggle.Visibility = hasTrailingActions ? Visibility.Collapsed : Visibility.Visible;
        FooterToggleIcon.Glyph = footerVisible ? "\uE70D" : "\uE70E";
    }

    private async void MessageSplit_Click(SplitButton sender, SplitButtonClickEventArgs args)
    {
        await OpenMessageComposerAsync(_selectedMessageTemplateId);
    }

    private async void MessageTemplateFlyout_Opening(object sender, object e)
    {
        // The menu is rebuilt on each opening so check marks match the current choice; the ad-hoc
        // entry comes first so it exists even without a client.
        MessageTemplateFlyout.Items.Clear();
        AddMessageTemplateMenuItem("Ad-hoc message", null);
        if (_client == null)
        {
            return;
        }

        try
        {
            // Both requests start before awaiting, so they run concurrently.
            var providersTask = _client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
            var templatesTask = _client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
            await Task.WhenAll(providersTask, templatesTask);

            // Keeps providers whose SupportedContexts flags include Entity; a provider flagged
            // only for other contexts is dropped, and so are its templates.
            var entityProviders = providersTask.Result
                .Where(p => (p.SupportedContexts & TemplateSendContexts.Entity) != 0)
                .Select(p => p.Key)
                .ToHashSet();
            var templates = templatesTask.Result
                .Where(t => entityProviders.Contains(t.ProviderKey))
                .ToList();

            // The separator is added only when at least one template follows it.
            if (templates.Count > 0)
            {
                MessageTemplateFlyout.Items.Add(new MenuFlyoutSeparator());
            }
            foreach (var template in templates)
            {
                AddMessageTemplateMenuItem(template.Name ?? "(unnamed template)", template.Id);
            }
        }
        catch
        {
        }
    }

    private void AddMessageTemplateMenuItem(string name, int? id)
    {
        // IsChecked compares nullable ids, so the ad-hoc item (null id) is checked while no
        // template is chosen.
        var item = new RadioMenuFlyoutItem
        {
            Text = name,
            GroupName = "MessageTemplate",
            IsChecked = id == _selectedMessageTemplateId
        };
        // The lambda captures this item's own name and id, so each entry selects itself.
        item.Click += (_, _) => SelectMessageTemplate(name, id);
        MessageTemplateFlyout.Items.Add(item);
    }

    /// <summary>
    /// The message choice is kept only in fields and is not persisted, unlike the e-sign choice.
    /// </summary>
    private void SelectMessageTemplate(string name, int? id)
    {
        _selectedMessageTemplateId = id;
        _selectedMessageTemplateName = name;
        MessageButtonLabel.Text = name;
    }

    // Target entity: explicit TargetEntityId wins; else, unless an order is targeted,
    // the shell's current entity context.
    private async Task<int> ResolveTargetEntityIdAsync()
    {
        // Example: TargetEntityId 5 returns 5; TargetEntityId 0 with TargetOrderId 9 returns 0;
        // both 0 returns the current entity's id, or 0 if there is none.
        if (TargetEntityId > 0)
        {
            return TargetEntityId;
        }
        if (TargetOrderId > 0)
        {
            return 0;
        }

        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        var currentEntityService = services.GetService<ICurrentEntityService>();
        if (currentEntityService == null)
        {
            return 0;
        }

        // Awaits the current value of the shell's entity context; a null entity yields 0.
        var currentEntity = await currentEntityService.CurrentEntity;
        return currentEntity?.Id ?? 0;
    }

    private void ShowResult(string message, InfoBarSeverity severity)
    {
        ResultInfoBar.Severity = severity;
        ResultInfoBar.Message = message;
        ResultInfoBar.IsOpen = true;
    }

    /// <summary>
    /// Resolves the entity, loads its contacts, and opens the composer only when at least one
    /// contact exists, passing preselectTemplateId through.
    /// </summary>
    private async Task OpenMessageComposerAsync(int? preselectTemplateId)
    {
        if (_client == null)
        {
            return;
        }

        int entityId = await ResolveTargetEntityIdAsync();
        if (entityId <= 0)
        {
            ShowResult("No entity is selected to message.", InfoBarSeverity.Warning);
            return;
        }

        EntityGeneralInfoDto generalInfo;
        try
        {
            generalInfo = await _client.GaltaroTenant.Entity.GetGeneralInfoAsync(entityId);
        }
        catch (Exception ex)
        {
            ShowResult("Couldn't load this entity's contacts: " + ex.Message, InfoBarSeverity.Error);
            return;
        }

        // A null general info and a null contact list both become an empty array, so the single
        // count check covers both cases.
        IReadOnlyList<EntityContactDto> contacts = (IReadOnlyList<EntityContactDto>)generalInfo?.ContactDtos ?? Array.Empty<EntityContactDto>();
        if (contacts.Count == 0)
        {
            ShowResult("This entity has no contacts to message.", InfoBarSeverity.Informational);
            return;
        }

        // The flyout is shown before LoadAsync, so loading and any load error appear inside it
        // instead of in the InfoBar.
        var flyout = new Flyout { Placement = FlyoutPlacementMode.Top };
        var content = new SendMessageFlyoutContent();
        // The content asks to close through CloseRequested, which hides its host flyout.
        content.CloseRequested += (_, _) => flyout.Hide();
        flyout.Content = content;
        flyout.ShowAt(MessageSplitButton);

        try
        {
            await content.LoadAsync(_client, entityId, contacts, preselectTemplateId, TemplateSendContexts.Entity);
        }
        catch (Exception ex)
        {
            content.ShowLoadError(ex.Message);
        }
    }

    private async void ReportSplit_Click(SplitButton sender, SplitButtonClickEventArgs args)
    {
        var dialog = new ContentDialog
        {
            Title = "Report (test dialog)",
            Content = "This is a test ContentDialog opened from the entity Report button. It exists only to compare dialog rendering over a non-scheduler page against the scheduler. Does this OK button render solid blue immediately, or faint-then-resolve after several seconds?",
            PrimaryButtonText = "OK",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        try
        {
            await dialog.ShowAsync();
        }
        catch
        {
        }
    }

    private void ReportFlyout_Opening(object sender, object e)
    {
        ReportFlyout.Items.Clear();
        ReportFlyout.Items.Add(new MenuFlyoutItem { Text = "No reports available yet", IsEnabled = false });
    }

    private async void ESignTemplateFlyout_Opening(object sender, object e)
    {
        await LoadESignTemplatesAsync();
    }

    /// <summary>
    /// Fetches tenant templates, restores a saved choice if none is held in memory, then rebuilds
    /// the menu and label.
    /// </summary>
    private async Task LoadESignTemplatesAsync()
    {
        if (_client == null)
        {
            return;
        }

        try
        {
            var templates = await _client.GaltaroTenant.ESignature.GetTenantTemplatesAsync();

            // An in-memory choice wins; the stored id is looked up only while nothing is chosen.
            if (!_selectedESignTemplateId.HasValue)
            {
                string key = SelectedESignTemplateKey;
                if (key != null
                    && ApplicationData.Current.LocalSettings.Values.TryGetValue(key, out var stored)
                    && stored is int savedId)
                {
                    // A saved id is applied only if it is still in the tenant's list. Example:
                    // stored 12 with no template 12 leaves the label "(tenant default)".
                    TenantESignTemplateDto saved = templates.FirstOrDefault(t => t.Id == savedId);
                    if (saved != null)
                    {
                        _selectedESignTemplateId = saved.Id;
                        _selectedESignTemplateName = saved.Name;
                    }
                }
            }

            ESignTemplateFlyout.Items.Clear();
            AddESignTemplateMenuItem("(tenant default)", null);
            foreach (var template in templates)
            {
                AddESignTemplateMenuItem(template.Name, template.Id);
            }
            // Set here so a restored choice shows on the button without the user clicking an item.
            ESignButtonLabel.Text = _selectedESignTemplateName;
        }
        catch
        {
        }
    }

    private void AddESignTemplateMenuItem(string name, int? id)
    {
        var item = new RadioMenuFlyoutItem
        {
            Text = name,
            GroupName = "ESignTemplate",
            IsChecked = id == _selectedESignTemplateId
        };
        item.Click += (_, _) => SelectESignTemplate(name, id);
        ESignTemplateFlyout.Items.Add(item);
    }

    /// <summary>
    /// Updates fields and label, then persists the id; choosing the tenant default (null) removes
    /// the stored key instead of writing a value.
    /// </summary>
    private void SelectESignTemplate(string name, int? id)
    {
        _selectedESignTemplateId = id;
        _selectedESignTemplateName = name;
        ESignButtonLabel.Text = name;

        string key = SelectedESignTemplateKey;
        if (key == null)
        {
            return;
        }
        if (id.HasValue)
        {
            ApplicationData.Current.LocalSettings.Values[key] = id.Value;
            return;
        }
        ApplicationData.Current.LocalSettings.Values.Remove(key);
    }

    private async void ESignSplit_Click(SplitButton sender, SplitButtonClickEventArgs args)
    {
        // Two paths: with an order targeted it sends directly; otherwise it resolves an entity and
        // opens a dialog.
        if (TargetOrderId > 0)
        {
            if (_client == null || _eSignSending)
            {
                return;
            }

            // Flag and button are set before the await, and the finally block resets both whether
            // the send succeeds or throws.
            _eSignSending = true;
            sender.IsEnabled = false;
            try
            {
                // A null template id leaves the choice of template to the tenant default.
                var request = await _client.GaltaroTenant.ESignature.SendForOrderAsync(TargetOrderId, _selectedESignTemplateId);
                ShowResult("Signature request sent to " + request.RecipientEmail + ".", InfoBarSeverity.Success);
            }
            catch (Exception ex)
            {
                ShowResult("Could not send for signature: " + ex.Message, InfoBarSeverity.Error);
            }
            finally
            {
                _eSignSending = false;
                sender.IsEnabled = true;
            }
            return;
        }

        int entityId = await ResolveTargetEntityIdAsync();
        if (entityId <= 0)
        {
            ShowResult("No entity is selected for e-signature.", InfoBarSeverity.Warning);
            return;
        }

        // The entity path hands the current template choice to the dialog, which performs the
        // send.
        var dialog = new ESignSendDialog(entityId, _selectedESignTemplateId, _selectedESignTemplateName)
        {
            XamlRoot = XamlRoot
        };
        await dialog.ShowAsync();

        // Only a non-null SentToEmail is reported; a null value shows no result.
        string sentTo = dialog.SentToEmail;
        if (sentTo != null)
        {
            ShowResult("Signature request sent to " + sentTo + ".", InfoBarSeverity.Success);
        }
    }
}
