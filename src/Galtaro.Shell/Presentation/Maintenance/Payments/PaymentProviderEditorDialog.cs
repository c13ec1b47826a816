/*
 * A ContentDialog that edits one company's payment provider setup: it builds its controls in code
 * from a descriptor, renders one input per field of the chosen provider variant, and turns the
 * edited values into a save request. Choosing another provider re-renders the field inputs. Every
 * input change runs a dirty check that compares a serialized snapshot of all values with the one
 * taken at the end of construction, and Save is enabled only when they differ. Callers get the
 * result through BuildRequest.
 */
using System.Text.Json.Nodes;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Maintenance.Payments;

public sealed class PaymentProviderEditorDialog : ContentDialog
{
    private readonly PaymentProviderEditorDescriptorDto _descriptor;
    private readonly ComboBox _companyCombo;
    private readonly ComboBox _providerCombo;
    private readonly CheckBox _activeCheck;
    private readonly TextBox _merchantBox;
    private readonly StackPanel _fieldsHost;
    /// <summary>
    /// Pairs each rendered field with its input control, in render order. RenderFields rebuilds it,
    /// and both CurrentStateString and BuildRequest read it.
    /// </summary>
    private readonly List<(PaymentProviderFieldDto Field, FrameworkElement Control)> _fieldControls = new();
    /// <summary>
    /// Variant whose fields are on screen. The provider type used in the snapshot and in the
    /// request comes from here.
    /// </summary>
    private PaymentProviderVariantDto _currentVariant;

    // Snapshot of the values the dialog opened with, so the Save button only
    // enables once the user has actually changed something (no churn on no-op).
    private string _initialState = string.Empty;
    /// <summary>
    /// Stays false until _initialState is captured, so UpdateDirty ignores any change event raised
    /// before the snapshot exists.
    /// </summary>
    private bool _ready;

    public PaymentProviderEditorDialog(
        string title,
        PaymentProviderEditorDescriptorDto descriptor,
        IReadOnlyList<CompanyDto> companies)
    {
        _descriptor = descriptor;

        Title = title;
        PrimaryButtonText = "Save";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;
        IsPrimaryButtonEnabled = false;

        PaymentProvidersControl.ApplyDialogStyle(this);

        var panel = new StackPanel { Spacing = 12, MinWidth = 360 };

        _companyCombo = new ComboBox
        {
            Header = "Company",
            ItemsSource = companies,
            DisplayMemberPath = nameof(CompanyDto.Name),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            IsEnabled = descriptor.Id == 0   // company is fixed after creation
        };
        // An existing record selects its matching company or nothing. A new record (Id 0) falls
        // back to the first company.
        _companyCombo.SelectedItem = companies.FirstOrDefault(c => c.Id == descriptor.CompanyId) ??
                                     (descriptor.Id == 0 ? companies.FirstOrDefault() : null);
        panel.Children.Add(_companyCombo);

        _providerCombo = new ComboBox
        {
            Header = "Provider",
            ItemsSource = descriptor.Variants,
            DisplayMemberPath = nameof(PaymentProviderVariantDto.Label),
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        // Falls back to the first variant when SelectedProviderType matches none of Variants.
        _providerCombo.SelectedItem = descriptor.Variants
                                          .FirstOrDefault(v => v.ProviderType == descriptor.SelectedProviderType)
                                      ?? descriptor.Variants.FirstOrDefault();
        // Re-rendering replaces the inputs with the new variant's CurrentValue values before the
        // dirty check runs.
        _providerCombo.SelectionChanged += (_, _) =>
        {
            if (_providerCombo.SelectedItem is PaymentProviderVariantDto variant)
            {
                RenderFields(variant);
            }
            UpdateDirty();
        };
        _companyCombo.SelectionChanged += (_, _) => UpdateDirty();
        panel.Children.Add(_providerCombo);

        _fieldsHost = new StackPanel { Spacing = 12 };
        panel.Children.Add(_fieldsHost);

        _merchantBox = new TextBox { Header = "Merchant ID (optional)", Text = descriptor.MerchantId ?? string.Empty };
        _merchantBox.TextChanged += (_, _) => UpdateDirty();
        panel.Children.Add(_merchantBox);

        _activeCheck = new CheckBox { Content = "Active (use this provider for the company)", IsChecked = descriptor.IsActive };
        _activeCheck.Checked += (_, _) => UpdateDirty();
        _activeCheck.Unchecked += (_, _) => UpdateDirty();
        panel.Children.Add(_activeCheck);

        Content = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = panel
        };

        // Falls back to an empty variant when Variants is empty, so _currentVariant is never null.
        _currentVariant = _providerCombo.SelectedItem as PaymentProviderVariantDto
                          ?? descriptor.Variants.FirstOrDefault()
                          ?? new PaymentProviderVariantDto();
        RenderFields(_currentVariant);

        // Taken after RenderFields, so the snapshot includes the initial field values.
        _initialState = CurrentStateString();
        _ready = true;
    }

    /// <summary>
    /// Example: company 3, provider type 1, fields apiKey=abc and secret=xyz, merchant "M1", active
    /// gives "3~1~apiKey=abc|secret=xyz~M1~True".
    /// </summary>
    private string CurrentStateString()
    {
        var companyId = (_companyCombo.SelectedItem as CompanyDto)?.Id ?? 0;
        var providerType = (int)_currentVariant.ProviderType;
        var fields = string.Join("|", _fieldControls.Select(fc => $"{fc.Field.Key}={ReadValue(fc.Control)}"));
        var active = _activeCheck.IsChecked == true;
        return $"{companyId}~{providerType}~{fields}~{_merchantBox.Text}~{active}";
    }

    private void UpdateDirty()
    {
        if (!_ready) return;
        // Switching to another provider and back re-renders the original CurrentValue values, so
        // Save turns off again if nothing else changed.
        IsPrimaryButtonEnabled = CurrentStateString() != _initialState;
    }

    private void RenderFields(PaymentProviderVariantDto variant)
    {
        _currentVariant = variant;
        // Clearing both lists together keeps the visible rows and _fieldControls in step.
        _fieldsHost.Children.Clear();
        _fieldControls.Clear();

        foreach (var field in variant.Fields)
        {
            var label = new TextBlock
            {
                Text = string.IsNullOrEmpty(field.Label) ? field.Key : field.Label,
                FontWeight = FontWeights.SemiBold
            };

            var rowPanel = new StackPanel { Spacing = 4 };
            rowPanel.Children.Add(label);

            FrameworkElement inputControl;
            if (field.Type == PaymentProviderFieldType.Secret)
            {
                // The wrapping Grid goes into the row, but the inner PasswordBox is tracked,
                // because ReadValue only reads PasswordBox and TextBox.
                var secretBox = BuildSecretBox(field.CurrentValue, out var pb);
                pb.PasswordChanged += (_, _) => UpdateDirty();
                inputControl = pb;
                rowPanel.Children.Add(secretBox);
            }
            else
            {
                var box = new TextBox
                {
                    Text = field.CurrentValue ?? string.Empty,
                    AcceptsReturn = false
                };
                box.TextChanged += (_, _) => UpdateDirty();
                inputControl = box;
                rowPanel.Children.Add(box);
            }

            _fieldsHost.Children.Add(rowPanel);
            _fieldControls.Add((field, inputControl));
        }
    }

    /// <summary>
    /// Empty field values are left out of the JSON payload, so a blank secret is not sent. With no
    /// company selected, the descriptor's CompanyId is used. A whitespace-only merchant ID becomes
    /// null.
    /// </summary>
    public SavePaymentProviderRequestDto BuildRequest()
    {
        var payload = new JsonObject();
        foreach (var (field, control) in _fieldControls)
        {
            var value = ReadValue(control);
            if (!string.IsNullOrEmpty(value))
            {
                payload[field.Key] = value;
            }
        }

        var company = (_companyCombo.SelectedItem as CompanyDto)?.Id ?? _descriptor.CompanyId;
        return new SavePaymentProviderRequestDto
        {
            Id = _descriptor.Id,
            CompanyId = company,
            ProviderType = _currentVariant.ProviderType,
            Payload = payload.ToJsonString(),
            IsActive = _activeCheck.IsChecked == true,
            MerchantId = string.IsNullOrWhiteSpace(_merchantBox.Text) ? null : _merchantBox.Text
        };
    }

    /// <summary>
    /// Any other control type reads as an empty string, which BuildRequest then omits.
    /// </summary>
    private static string ReadValue(FrameworkElement control) =>
        control is PasswordBox pb ? pb.Password :
        control is TextBox tb ? tb.Text :
        string.Empty;

    private static Grid BuildSecretBox(string? current, out PasswordBox box)
    {
        box = new PasswordBox
        {
            Password = current ?? string.Empty,
            PasswordRevealMode = PasswordRevealMode.Hidden,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(10, 5, 10, 5)
        };

        // The PasswordBox is returned through the out parameter so the caller can attach
        // PasswordChanged and keep it for reading.
        return new Grid { Children = { box } };
    }
}
