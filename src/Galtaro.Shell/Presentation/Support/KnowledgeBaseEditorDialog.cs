using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage.Pickers;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.KnowledgeBase;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Dialog for creating or editing a knowledge-base article or a Support Tech's Guide.
/// Loads the article with its raw markdown; a save that fails is reported inline. Only the
/// preferred and already chosen capabilities are offered, with a checkbox to show them all.
/// </summary>
public sealed partial class KnowledgeBaseEditorDialog : ContentDialog
{
    private static readonly CapabilityEnum[] Preferred =
    [
        CapabilityEnum.SelfManagedGaltaro,
        CapabilityEnum.SelfManageTrader,
        CapabilityEnum.Dealer,
    ];

    private readonly string? _originalSlug;
    private readonly bool _supportGuide;
    private readonly CapabilityEnum[] _preferred;
    private readonly IReadOnlyList<string> _sections;
    private readonly List<KnowledgeBaseCapabilityOption> _options;
    private readonly HashSet<CapabilityEnum> _selected = [];
    private bool _syncingSelection;
    private bool _loading;
    // The slug the article is stored under once a save has gone through.
    public string? SavedSlug { get; private set; }

    private List<string> _images = [];
    // The form's state when loaded. The save button is
    // enabled strictly while the form differs from this: clearing a field back to its saved
    // value or typing then revisiting does not enable a pointless save.
    private string _baseline = string.Empty;

    /// <param name="slug">The existing article, or null for a new one.</param>
    /// <param name="sections">Existing section names, offered as suggestions while typing.</param>
    /// <param name="supportGuide">A Support Tech's Guide rather than a knowledge-base
    /// article: the administration role is the preferred capability and, for a new guide,
    /// the guide prefix and that audience are preset.</param>
    public KnowledgeBaseEditorDialog(string? slug, IReadOnlyList<string> sections, bool supportGuide = false)
    {
        InitializeComponent();
        _originalSlug = slug;
        _supportGuide = supportGuide;
        _sections = sections;
        // A Support Tech's Guide is aimed at tenant administration, so that role comes first;
        // the rest follow, preferred ones before all others in name order.
        _preferred = supportGuide ? [CapabilityEnum.TenantAdministration] : Preferred;
        // Order is the dialog's preferred capabilities, then the remaining general preferred ones,
        // then every other value by name; each value appears once, so _selected and the list never
        // hold duplicates.
        _options = [.. _preferred
            .Concat(Preferred.Where(c => !_preferred.Contains(c)))
            .Concat(Enum.GetValues<CapabilityEnum>()
                .Where(c => !_preferred.Contains(c) && !Preferred.Contains(c))
                .OrderBy(c => c.ToString(), StringComparer.OrdinalIgnoreCase))
            .Select(c => new KnowledgeBaseCapabilityOption(c, KnowledgeBaseFeed.DisplayName(c.ToString())))];

        var kind = supportGuide ? "Support Tech's Guide" : "Knowledge Base article";
        DialogTitleText.Text = slug is null ? "New " + kind : "Edit " + kind;
        Opened += async (_, _) => await LoadAsync();
    }

    private static IGaltaroClient Client => ServiceLocator.GetRequiredService<IGaltaroClient>();

    private async Task LoadAsync()
    {
        _loading = true;
        try
        {
            // A new article has no row to read yet: a fresh form with a starter outline rather
            // than an error. A Support Tech's Guide starts with its `support-` prefix and the
            // administration audience in place.
            var article = _originalSlug is null
                ? new KnowledgeBaseArticleEditDto
                {
                    Slug = _supportGuide ? "support-" : "",
                    IsPublished = false,
                    Markdown = "Intro.\n\n## 1. First step\n\n",
                    Capabilities = _supportGuide ? [nameof(CapabilityEnum.TenantAdministration)] : [],
                }
                : await Client.GaltaroTenant.KnowledgeBase.GetForEditAsync(_originalSlug);
            TitleBox.Text = article.Title;
            SlugBox.Text = article.Slug;
            DescriptionBox.Text = article.Description;
            SectionBox.Text = article.Section ?? "";
            OrderBox.Text = article.Order.ToString(CultureInfo.InvariantCulture);
            PopularBox.Text = article.PopularOrder?.ToString(CultureInfo.InvariantCulture) ?? "";
            TagsBox.Text = string.Join(", ", article.Tags);
            PublishedSwitch.IsOn = article.IsPublished;
            MarkdownBox.Text = article.Markdown;
            _images = article.Images;

            _selected.Clear();
            // Stored capability names are matched case-insensitively against known values; a
            // stored name with no matching value is dropped, and the next save writes the list
            // without it.
            foreach (var option in _options.Where(o => article.Capabilities.Contains(o.Capability.ToString(), StringComparer.OrdinalIgnoreCase)))
            {
                _selected.Add(option.Capability);
            }

            ShowCapabilityOptions();
            ShowImages();
            AddImageButton.IsEnabled = _originalSlug is not null;
        }
        catch (Exception ex)
        {
            ShowError($"The article couldn't be loaded: {ex.Message}");
        }
        finally
        {
            _loading = false;
            // Takes the baseline after the seed values go in, whatever is first shown. The
            // save button follows whether the form still matches it.
            _baseline = Signature();
            UpdateSaveEnabled();
        }

        TitleBox.Focus(FocusState.Programmatic);
    }

    private string Signature()
    {
        // Unit separator joins the fields so text typed into one box cannot shift into the next
        // and make two different forms compare equal, as "a,b"+"c" against "a"+"b,c" would with a
        // comma.
        return string.Join('\u001f',
            TitleBox.Text,
            SlugBox.Text,
            DescriptionBox.Text,
            SectionBox.Text,
            OrderBox.Text,
            PopularBox.Text,
            TagsBox.Text,
            PublishedSwitch.IsOn,
            MarkdownBox.Text.Replace("\r\n", "\n").Replace('\r', '\n'),
            ChangeSummaryBox.Text,
            ChangeTicketBox.Text,
            string.Join(",", SelectedCapabilities()));
    }

    /// <summary>Enables Save only while the form differs from its baseline. Called after
    /// load and on every change; left alone while loading.</summary>
    private void UpdateSaveEnabled()
    {
        // While loading, each field assignment raises a change event; comparing against the
        // previous baseline there would flash Save on.
        if (!_loading)
        {
            IsPrimaryButtonEnabled = Signature() != _baseline;
        }
    }

    private void OnTextChanged(object sender, TextChangedEventArgs e) => UpdateSaveEnabled();

    private void OnToggled(object sender, RoutedEventArgs e) => UpdateSaveEnabled();

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncingSelection)
        {
            return;
        }

        foreach (var added in e.AddedItems.OfType<KnowledgeBaseCapabilityOption>())
        {
            _selected.Add(added.Capability);
        }

        foreach (var removed in e.RemovedItems.OfType<KnowledgeBaseCapabilityOption>())
        {
            _selected.Remove(removed.Capability);
        }

        UpdateSaveEnabled();
    }

    private void OnShowAllCapabilitiesChanged(object sender, RoutedEventArgs e)
    {
        ShowCapabilityOptions();
    }

    private void ShowCapabilityOptions()
    {
        var all = ShowAllCapabilitiesBox.IsChecked == true;
        // A chosen capability stays listed even when "show all" is off, so unticking the box never
        // drops a selection from view or from the save.
        var options = _options.Where(o => all || _preferred.Contains(o.Capability) || _selected.Contains(o.Capability)).ToList();

        // Replacing ItemsSource and clearing SelectedItems raise SelectionChanged with removals;
        // without this flag those would empty _selected and every hidden choice would be lost.
        _syncingSelection = true;
        try
        {
            CapabilityList.ItemsSource = options;
            CapabilityList.SelectedItems.Clear();
            foreach (var option in options.Where(o => _selected.Contains(o.Capability)))
            {
                CapabilityList.SelectedItems.Add(option);
            }
        }
        finally
        {
            _syncingSelection = false;
        }
    }

    private void OnSectionTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
        {
            // Suggestions are refreshed only on typing; setting the text from a chosen suggestion
            // or in code leaves the list as it is.
            sender.ItemsSource = _sections.Where(s => s.Contains(sender.Text, StringComparison.CurrentCultureIgnoreCase)).ToList();
        }

        UpdateSaveEnabled();
    }

    private void OnSectionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        sender.Text = args.SelectedItem as string ?? sender.Text;
        UpdateSaveEnabled();
    }

    private void OnSectionGotFocus(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(SectionBox.Text))
        {
            SectionBox.ItemsSource = _sections;
            SectionBox.IsSuggestionListOpen = _sections.Count > 0;
        }
    }

    private IEnumerable<string> SelectedCapabilities()
        => _selected.Select(c => c.ToString()).OrderBy(s => s, StringComparer.Ordinal);

    private async void OnSaveClicked(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral holds the dialog open across the await; cancelling it on error keeps the
        // typed text for another try.
        var deferral = args.GetDeferral();
        try
        {
            ErrorText.Visibility = Visibility.Collapsed;

            // The slug is compared and sent in lower case; NewSlug is set only for an existing
            // article whose slug changed other than by case, so a rename is a separate request
            // field from the key it is saved under.
            var slug = SlugBox.Text.Trim().ToLowerInvariant();
            if (!int.TryParse(OrderBox.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var order))
            {
                ShowError("Order is a whole number (lower sorts first in its section).");
                args.Cancel = true;
                return;
            }

            int? popularOrder = null;
            if (!string.IsNullOrWhiteSpace(PopularBox.Text))
            {
                // Empty means not listed; zero and negatives are rejected because the position
                // counts from 1.
                if (!int.TryParse(PopularBox.Text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var position) || position < 1)
                {
                    ShowError("Popular # is a position in the Popular guides list (1 = first), or empty for not listed.");
                    args.Cancel = true;
                    return;
                }

                popularOrder = position;
            }

            var request = new KnowledgeBaseArticleEditDto
            {
                Title = TitleBox.Text.Trim(),
                Description = DescriptionBox.Text.Trim(),
                Section = string.IsNullOrWhiteSpace(SectionBox.Text) ? null : SectionBox.Text.Trim(),
                Order = order,
                PopularOrder = popularOrder,
                Tags = [.. TagsBox.Text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)],
                Capabilities = [.. SelectedCapabilities()],
                IsPublished = PublishedSwitch.IsOn,
                Markdown = MarkdownBox.Text.Replace("\r\n", "\n").Replace('\r', '\n'),
                ChangeSummary = ChangeSummaryBox.Text,
                ChangeTicket = ChangeTicketBox.Text,
                NewSlug = _originalSlug is not null && !string.Equals(slug, _originalSlug, StringComparison.OrdinalIgnoreCase) ? slug : null,
            };

            // A new article is saved under its typed slug; an existing one stays addressed by its
            // original slug even when renamed.
            var saved = await Client.GaltaroTenant.KnowledgeBase.SaveAsync(_originalSlug ?? slug, request);

            // The caller reads this: the slug the saved article is now stored under.
            SavedSlug = saved.Slug;
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            args.Cancel = true;
        }
        finally
        {
            deferral.Complete();
        }
    }

    private async void OnAddImageClicked(object sender, RoutedEventArgs e)
    {
        // A new guide is saved first: there is no name until the save has taken, and rather
        // than half-stage files the dialog says so.
        var target = SavedSlug ?? _originalSlug;
        if (target is null)
        {
            ShowError("Save the guide first: images are added to it by name.");
            return;
        }

        Windows.Storage.StorageFile? file;
        try
        {
            var picker = new FileOpenPicker
            {
                SuggestedStartLocation = PickerLocationId.PicturesLibrary,
                FileTypeFilter = { ".png", ".jpg", ".jpeg", ".gif", ".webp" },
            };
            file = await picker.PickSingleFileAsync();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }

        if (file is null)
        {
            return;
        }

        // Disabled during the upload so a second click cannot send the same file twice.
        AddImageButton.IsEnabled = false;
        try
        {
            ErrorText.Visibility = Visibility.Collapsed;
            _images = await Client.GaltaroTenant.KnowledgeBase.PutImageAsync(
                target,
                SafeImageName(file.Name),
                await File.ReadAllBytesAsync(file.Path),
                file.ContentType) ?? [];
            ShowImages();
            // The image is stored already; unsaved edits to the form stay pending.
            UpdateSaveEnabled();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            AddImageButton.IsEnabled = true;
        }
    }

    /// <summary>Keeps a markdown image reference straightforward to write: lowercase ascii.</summary>
    internal static string SafeImageName(string fileName)
    {
        var extension = Path.GetExtension(fileName).ToLowerInvariant();
        // Anything outside ascii letters, digits, '-', '.' and '_' becomes '-'; for example "My
        // Photo (1).PNG" gives "my-photo--1-.png" and "???.jpg" gives "image.jpg".
        var stem = new string(Path.GetFileNameWithoutExtension(fileName)
            .Select(c => char.IsAsciiLetterOrDigit(c) || c is '-' or '.' or '_' ? char.ToLowerInvariant(c) : '-')
            .ToArray()).Trim('-', '.');

        // An empty stem after trimming falls back to "image" so the name is never just an
        // extension.
        return (stem.Length == 0 ? "image" : stem) + extension;
    }

    private void ShowImages()
    {
        // Keyed to the original slug, so a new article keeps this hint even after its first save
        // inside the dialog.
        ImagesText.Text = _originalSlug is null
            ? "Save the article once to add images."
            : _images.Count == 0 ? "No images yet." : $"Images: {string.Join(", ", _images)}";
    }

    private void ShowError(string message)
    {
        ErrorText.Text = message;
        ErrorText.Visibility = Visibility.Visible;
    }
}
