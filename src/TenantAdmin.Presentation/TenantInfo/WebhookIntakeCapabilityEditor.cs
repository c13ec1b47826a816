using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Capabilities;
using Galtaro.Data.Dto.Webhook;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
    public event EventHandler? PayloadChanged;

    private const string DefaultMappingTarget = "CustomField";

    private readonly ObservableCollection<WebhookProviderRow> _rows = new();
    private readonly List<MappingRow> _mappingRows = [];
    private IReadOnlyDictionary<string, List<CapabilityFieldOptionDto>> _lookups =
        new Dictionary<string, List<CapabilityFieldOptionDto>>();
    private JsonObject _root = new();
    private WebhookProviderRow? _selected;
    private string _original = string.Empty;    // the raw stored string, for byte-identical save-back
    private string _baseline = string.Empty;    // what the file renders as before any edit (whitespace-insensitive diff)
    private bool _loading;
    private bool _rawMode;

    // The advisory sits right under Mappings (it's about multiple providers, so it belongs with the
    // mapping rows, not with the authentication/headers/notifications detail), and shows only when two
    // or more providers are enabled.
    private TextBlock _mappingWarning;

    // Two-way column stacking on width. Detail + list run side by side at normal widths; once the
    // panel is narrower than this the list goes above the detail so every field stays legible.
    private const double StackBelowWidth = 820;
    private bool? _stacked;

    public WebhookIntakeCapabilityEditor()
    {
        InitializeComponent();
        ProviderList.ItemsSource = _rows;
        AuthTypeCombo.ItemsSource = WebhookIntakeEditorLookups.AuthTypes.ToList();
    }

    public void Load(
        string payloadJson,
        IReadOnlyDictionary<string, List<CapabilityFieldOptionDto>> lookups)
    {
        // Assigning toggle and text values during load would otherwise fire the change handlers;
        // finally makes sure the flag is cleared even if the load throws.
        _loading = true;
        try
        {
            _lookups = lookups ?? new Dictionary<string, List<CapabilityFieldOptionDto>>();
            _original = payloadJson ?? string.Empty;
            LoadErrorText.Visibility = Visibility.Collapsed;
            RawJsonError.Visibility = Visibility.Collapsed;

            JsonObject? parsed = null;
            string? parseError = null;
            if (string.IsNullOrWhiteSpace(_original))
            {
                // Nothing stored yet: start from an empty provider map rather than dead-ending on raw
                // JSON.
                parsed = new JsonObject { ["providers"] = new JsonObject() };
            }
            else if (!TryParse(_original, out parsed, out parseError))
            {
                parsed = null;
            }

            if (parsed is null)
            {
                // Unreadable settings can't be loaded into the form, so surface the error and fall
                // back to raw mode.
                _root = new JsonObject();
                // With nothing parsable, the baseline is the raw stored text itself, so saving
                // untouched raw text can still hand back the original.
                _baseline = _original;
                _rawMode = true;
                RawJsonToggle.IsOn = true;
                RawJsonBox.Text = _original;
                LoadErrorText.Text = "The stored setting isn't readable as a form (" + parseError + "). " +
                                     "Fix it below.";
                LoadErrorText.Visibility = Visibility.Visible;
                ApplyMode();
                return;
            }

            _root = parsed;
            // The baseline is the compact rendering of what was parsed, so later comparisons
            // ignore the stored file's formatting and compare content only.
            _baseline = Serialize(_root, pretty: false);
            _rawMode = false;
            RawJsonToggle.IsOn = false;
            ApplyMode();
            RebuildProviderRows(null);
        }
        finally
        {
            _loading = false;
        }
    }

    /// <summary>
    /// The definition JSON to persist. The round-trip rule: the last committed baseline renders back
    /// to the exact stored string, so opening and closing the dialog without editing never rewrites
    /// the file.
    /// </summary>
    public string GetPayloadJson()
    {
        if (_rawMode)
        {
            // Unparsable raw text is handed back as typed.
            if (!TryParse(RawJsonBox.Text, out var root, out _))
                return RawJsonBox.Text;

            var serializedRaw = Serialize(root, pretty: false);
            // Only a semantic change to the raw text is saved; text that differs from the baseline
            // just in whitespace or indentation returns the stored string unchanged.
            return serializedRaw == _baseline ? _original : serializedRaw;
        }

        var serialized = Serialize(_root, pretty: false);
        // A form edit that ends up where it started, such as toggling a field off and on again,
        // renders to the baseline and so saves the original bytes.
        return serialized == _baseline ? _original : serialized;
    }

    private void RawJsonToggle_Toggled(object sender, RoutedEventArgs e)
    {
        // Setting IsOn from code raises Toggled again; the _loading guard and the equality check
        // stop that echo from re-running a switch.
        if (_loading || RawJsonToggle.IsOn == _rawMode) return;

        if (RawJsonToggle.IsOn)
        {
            // Form -> raw: whatever the form would save, shown pretty-printed for direct editing.
            _loading = true;
            RawJsonBox.Text = Serialize(_root, pretty: true);
            _loading = false;
            RawJsonError.Visibility = Visibility.Collapsed;
            _rawMode = true;
            ApplyMode();
            return;
        }

        // Raw -> form: the raw text becomes canonical. An unparsable buffer refuses to leave raw mode
        // (so a half-typed edit can't be silently dropped) and flips the toggle back on.
        if (!TryParse(RawJsonBox.Text, out var root, out var error))
        {
            RawJsonError.Text = "Fix the JSON before switching back: " + error;
            RawJsonError.Visibility = Visibility.Visible;
            // The programmatic flip back to on is wrapped in _loading so it doesn't re-enter this
            // handler as a form-to-raw switch.
            _loading = true;
            RawJsonToggle.IsOn = true;
            _loading = false;
            return;
        }

        // Captured before _root is replaced, because the rebuild clears the rows and the old
        // selection is lost.
        var selectedKey = _selected?.Key;
        _root = root;
        _rawMode = false;
        LoadErrorText.Visibility = Visibility.Collapsed; // the user chose to re-import what they just fixed
        ApplyMode();

        // Clearing and refilling the list raises SelectionChanged; _loading keeps those events
        // from re-selecting rows midway through the rebuild.
        _loading = true;
        try { RebuildProviderRows(selectedKey); }
        finally { _loading = false; }

        // Raised once after the rebuild, since re-importing raw text may have changed the payload.
        Changed();
    }

    private void RawJsonBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;

        // Parse errors appear while typing, but the edit is still reported as a change so the
        // caller can track an unsaved buffer.
        var parsed = TryParse(RawJsonBox.Text, out _, out var error);
        RawJsonError.Text = parsed ? string.Empty : error ?? string.Empty;
        RawJsonError.Visibility = parsed ? Visibility.Collapsed : Visibility.Visible;
        Changed();
    }

    private void ApplyMode()
    {
        RawJsonPanel.Visibility = _rawMode ? Visibility.Visible : Visibility.Collapsed;
        LayoutRoot.Visibility = _rawMode ? Visibility.Collapsed : Visibility.Visible;
    }

    private JsonObject Providers
    {
        get
        {
            // A missing or non-object "providers" value is replaced by an empty map, which also
            // writes it into _root and so counts as a change against the baseline.
            if (Get(_root, "providers") is JsonObject existing) return existing;
            var created = new JsonObject();
            Set(_root, "providers", created);
            return created;
        }
    }

    private void RebuildProviderRows(string? selectKey)
    {
        _rows.Clear();
        foreach (var entry in Providers)
        {
            // Entries whose value isn't an object are left out of the list but remain in _root, so
            // they are still saved.
            if (entry.Value is JsonObject section)
                _rows.Add(new WebhookProviderRow(entry.Key, section));
        }

        // Keep the operator's place across mode switches when that provider still exists; otherwise
        // fall back to the first.
        Select(_rows.FirstOrDefault(r => r.Key == selectKey) ?? _rows.FirstOrDefault());
    }

    private void ProviderList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_loading) return;
        // Re-selecting the current row is skipped so selecting programmatically doesn't loop
        // through Select again.
        if (ProviderList.SelectedItem is WebhookProviderRow row && !ReferenceEquals(row, _selected))
            Select(row);
    }
}
