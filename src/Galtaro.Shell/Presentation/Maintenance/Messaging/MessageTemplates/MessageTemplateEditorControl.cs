/*
 * Editor panel for one message template, which talks to a MessageTemplatesViewModel found through
 * its own or an ancestor's DataContext. On first load it subscribes once to the model's selected
 * template and shows the template Id when one exists, while it pauses dirty tracking so that
 * loading does not count as an edit. User edits, provider changes, save, cancel and delete are
 * passed on to that model. A provider change first asks for confirmation and puts the combo box
 * back if the user declines. Field chips insert bracketed placeholders at the cursor of the body
 * box that last had focus, and date-time fields offer a format menu first.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

using System;
using System.Linq;
using System.Threading;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.MessageTemplates;

public sealed partial class MessageTemplateEditorControl : UserControl
{
    /// <summary>
    /// Standard and custom .NET date/time format strings offered for DateTime fields. The longest
    /// is "h:mm tt" at 7 characters, which sets the padding in the flyout.
    /// </summary>
    private static readonly string[] DateTimeFormatChoices = ["d", "D", "t", "T", "g", "h:mm tt"];

    /// <summary>
    /// Set while the combo box is changed in code, so the SelectionChanged it raises returns early.
    /// </summary>
    private bool _suppressProviderChange;
    /// <summary>
    /// True while a template is being shown, so change events raised by that load do not mark the
    /// model dirty.
    /// </summary>
    private bool _suppressDirty;
    /// <summary>
    /// Set only once a parent model is found, so Loaded firing again does not add a second
    /// subscription.
    /// </summary>
    private bool _subscribed;
    /// <summary>
    /// Null until a body box gains focus. Insertion then falls back to the SMS box.
    /// </summary>
    private TextBox? _lastFocusedBody;

    public MessageTemplateEditorControl()
    {
        InitializeComponent();
        // Counts UTF-16 characters, so a null or empty body shows 0.
        this.SmsBodyBox.TextChanged += (_, _) =>
            this.SmsCharCount.Text = (this.SmsBodyBox.Text?.Length ?? 0).ToString();

        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (this._subscribed) return;

        var parentModel = this.FindParentModel();
        if (parentModel is null) return;

        this._subscribed = true;
        // Called for each selected template. It enqueues UI work because the callback may not run
        // on the UI thread.
        parentModel.Model.SelectedTemplate.ForEach(async (template, ct) =>
        {
            this.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal, () =>
            {
                this._suppressDirty = true;
                if (template is { Id: > 0 } dto)
                {
                    this.TemplateIdText.Text = dto.Id.ToString();
                    this.TemplateIdPanel.Visibility = Visibility.Visible;
                }
                else
                {
                    this.TemplateIdPanel.Visibility = Visibility.Collapsed;
                }
            });
            // Queued at Low priority so it runs after the Normal-priority item above, which lets
            // edit events from the load pass while suppression is still on.
            this.DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () => this._suppressDirty = false);
        });
    }

    private async void OnUserEdited(object sender, object e)
    {
        if (this._suppressDirty) return;
        var parentModel = this.FindParentModel();
        if (parentModel is null) return;
        await parentModel.Model.MarkDirty(CancellationToken.None);
    }

    private async void ProviderComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (this._suppressProviderChange) return;
        var newProvider = this.ProviderComboBox.SelectedItem as MessageTemplateProviderDto;
        if (newProvider is null) return;

        var parentModel = this.FindParentModel();
        if (parentModel is null) return;

        var currentTemplate = await parentModel.Model.SelectedTemplate;
        if (currentTemplate is null) return;

        // Choosing the provider the template already has does nothing. This also covers the item
        // that is put back after a declined dialog.
        if (currentTemplate.ProviderKey == newProvider.Key) return;

        var dialog = new ContentDialog
        {
            Title = "Change provider?",
            Content = "Placeholders in the SMS/Email body may not match the new provider's available fields. You will need to review the template after switching.",
            PrimaryButtonText = "Change Provider",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot,
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        var result = await dialog.ShowAsync();

        if (result == ContentDialogResult.Primary)
        {
            await parentModel.Model.ChangeProvider(newProvider.Key, CancellationToken.None);
        }
        else
        {
            this._suppressProviderChange = true;
            try
            {
                // Puts the combo box back to the saved provider. The flag stops this from opening
                // the dialog again.
                this.ProviderComboBox.SelectedValue = currentTemplate.ProviderKey;
            }
            finally
            {
                this._suppressProviderChange = false;
            }
        }
    }

    private void BodyBox_GotFocus(object sender, RoutedEventArgs e)
    {
        if (sender is TextBox tb) this._lastFocusedBody = tb;
    }

    private void BodyPivot_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Returns without change if either pane is not set yet. Index 1 means Email, and any other
        // index shows SMS.
        if (this.SmsPane is null || this.EmailPane is null) return;
        var isEmail = this.BodyPivot.SelectedIndex == 1;
        this.SmsPane.Visibility = isEmail ? Visibility.Collapsed : Visibility.Visible;
        this.EmailPane.Visibility = isEmail ? Visibility.Visible : Visibility.Collapsed;
    }

    private void FieldChip_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button btn) return;
        if (btn.DataContext is not MessageTemplateFieldDto field) return;

        // DateTime fields ask for a format before inserting. All other types insert right away
        // with no format.
        if (field.FieldType == MessageTemplateFieldType.DateTime)
        {
            this.ShowDateTimeFormatFlyout(btn, field);
            return;
        }

        this.InsertPlaceholder(field, format: null);
    }

    private void ShowDateTimeFormatFlyout(Button anchor, MessageTemplateFieldDto field)
    {
        // Previews use the field's example date when it can be parsed, and otherwise the current
        // time. They are rendered with the invariant culture.
        var sample = MessageTemplateFieldSampleConverter.TryParseSampleDate(field.Example) ?? DateTime.Now;
        var maxLength = DateTimeFormatChoices.Max(f => f.Length);
        var flyout = new MenuFlyout();
        foreach (var fmt in DateTimeFormatChoices)
        {
            var preview = sample.ToString(fmt, System.Globalization.CultureInfo.InvariantCulture);
            // Pads each format to the longest one so the previews line up. For example, "d"
            // becomes "d" plus 6 spaces.
            var item = new MenuFlyoutItem { Text = $"{fmt.PadRight(maxLength)}   —   {preview}" };
            item.Click += (_, _) => this.InsertPlaceholder(field, fmt);
            flyout.Items.Add(item);
        }
        flyout.ShowAt(anchor, new FlyoutShowOptions { Placement = FlyoutPlacementMode.Bottom });
    }

    private void InsertPlaceholder(MessageTemplateFieldDto field, string? format)
    {
        // A field named Start gives "[Start]", or "[Start|t]" when format "t" is chosen.
        var placeholder = string.IsNullOrEmpty(format) ? $"[{field.Name}]" : $"[{field.Name}|{format}]";
        InsertAtCursor(this._lastFocusedBody ?? this.SmsBodyBox, placeholder);
    }

    private static void InsertAtCursor(TextBox textBox, string text)
    {
        var start = textBox.SelectionStart;
        var current = textBox.Text ?? string.Empty;
        // Inserts at SelectionStart and leaves any selected text in place. With "Hi " and the
        // cursor at 3, inserting "[Name]" gives "Hi [Name]" with the cursor at 9.
        textBox.Text = current.Insert(start, text);
        textBox.SelectionStart = start + text.Length;
        // Puts focus back in the box, since the chip or menu click took it away.
        textBox.Focus(FocusState.Programmatic);
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        var parentModel = this.FindParentModel();
        if (parentModel is null) return;
        await parentModel.Model.SaveTemplate(CancellationToken.None);
    }

    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        var parentModel = this.FindParentModel();
        if (parentModel is null) return;
        await parentModel.Model.CancelEdit(CancellationToken.None);
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        var parentModel = this.FindParentModel();
        if (parentModel is null) return;
        await parentModel.Model.DeleteTemplate(CancellationToken.None);
        // The control is hidden only after the delete task has finished.
        this.Visibility = Visibility.Collapsed; // Detail closes on delete
    }

    private MessageTemplatesViewModel? FindParentModel()
    {
        // Checks the control's own DataContext first, then walks up the visual tree. Returns null
        // when no element has the model, for example before the control is in the tree.
        if (this.DataContext is MessageTemplatesViewModel vm) return vm;

        var parent = VisualTreeHelper.GetParent(this);
        while (parent is not null)
        {
            if (parent is FrameworkElement fe && fe.DataContext is MessageTemplatesViewModel parentVm)
            {
                return parentVm;
            }
            parent = VisualTreeHelper.GetParent(parent);
        }
        return null;
    }
}
