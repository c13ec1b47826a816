/*
 * Builds the send-message dialog entirely in code: an implicit style based on the default
 * ContentDialog style, a title, Send and Cancel buttons, and a five-row grid holding the template
 * picker, the ad hoc compose panel, the sender panel, a reach info bar and the recipient tools.
 * Send starts disabled.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Services;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

/// <summary>
/// Composes one message, from a template or as ad hoc text, and sends it through the chosen channel and sender to
/// the selected recipients.
/// </summary>
public sealed partial class SendMessageDialog : ContentDialog
{
    private readonly IMessageSendingService _sending;
    private readonly IPrivateMessageSenderService _senderSettings;
    private readonly IRecipientSearchService _recipientSearch;
    private readonly IMessageTemplateService _templates;
    private readonly NotificationService _notifications;

    /// <summary>
    /// Assigned only by InitializeComponent; the medium filter, opt-in checkbox and full-screen
    /// button are kept only as locals.
    /// </summary>
    private ComboBox TemplateCombo;
    private StackPanel ComposePanel;
    private TextBox AdHocBodyBox;
    private TextBlock AdHocLengthText;
    private RadioButton TransactionalRadio;
    private RadioButton MarketingRadio;
    private StackPanel FromPanel;
    private ComboBox ChannelCombo;
    private ComboBox EmailFromCombo;
    private MailboxReconnectPanel ReconnectPanel;
    private InfoBar ReachInfo;
    private Button SelectAllButton;
    private Button SelectNoneButton;

    public SendMessageDialog(IMessageSendingService sending, IPrivateMessageSenderService senderSettings, IRecipientSearchService recipientSearch, IMessageTemplateService templates, NotificationService notifications)
    {
        // The service fields are still unassigned while InitializeComponent runs, so nothing built
        // there may use them.
        InitializeComponent();
        _sending = sending;
        _senderSettings = senderSettings;
        _recipientSearch = recipientSearch;
        _templates = templates;
        _notifications = notifications;
    }

    private void InitializeComponent()
    {
        Resources[typeof(SendMessageDialog)] = new Style
        {
            TargetType = typeof(SendMessageDialog),
            BasedOn = (Style)Application.Current.Resources["DefaultContentDialogStyle"],
        };

        Title = "Send message";
        PrimaryButtonText = "Send";
        CloseButtonText = "Cancel";
        DefaultButton = ContentDialogButton.Primary;
        IsPrimaryButtonEnabled = false;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        MaxWidth = 860;

        TemplateCombo = new ComboBox();
        TemplateCombo.SelectionChanged += TemplateCombo_Changed;
        Grid.SetRow(TemplateCombo, 0);

        AdHocBodyBox = new TextBox();
        AdHocBodyBox.TextChanged += AdHocBody_Changed;

        AdHocLengthText = new TextBlock
        {
            Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
        };

        TransactionalRadio = new RadioButton();
        TransactionalRadio.Checked += AdHocCategory_Changed;

        MarketingRadio = new RadioButton();
        MarketingRadio.Checked += AdHocCategory_Changed;

        ComposePanel = new StackPanel
        {
            Children =
            {
                AdHocBodyBox,
                AdHocLengthText,
                new StackPanel { Children = { TransactionalRadio, MarketingRadio } },
            },
        };
        Grid.SetRow(ComposePanel, 1);

        ChannelCombo = new ComboBox();
        ChannelCombo.SelectionChanged += ChannelCombo_Changed;

        EmailFromCombo = new ComboBox();
        EmailFromCombo.SelectionChanged += EmailFromCombo_Changed;

        ReconnectPanel = new MailboxReconnectPanel();

        FromPanel = new StackPanel
        {
            Children =
            {
                new WrapPanel { Children = { ChannelCombo, EmailFromCombo } },
                ReconnectPanel,
            },
        };
        Grid.SetRow(FromPanel, 2);

        ReachInfo = new InfoBar();
        Grid.SetRow(ReachInfo, 3);

        SelectAllButton = new Button();
        SelectAllButton.Click += SelectAll_Click;

        SelectNoneButton = new Button();
        SelectNoneButton.Click += SelectNone_Click;

        var mediumFilter = new ComboBox();
        mediumFilter.SelectionChanged += MediumFilter_Changed;

        var hideNotOptedIn = new CheckBox();
        hideNotOptedIn.Checked += HideNotOptedIn_Changed;
        hideNotOptedIn.Unchecked += HideNotOptedIn_Changed;

        var fullScreenButton = new Button();
        fullScreenButton.Click += FullScreen_Click;

        var recipientTools = new WrapPanel
        {
            Children = { SelectAllButton, SelectNoneButton, mediumFilter, hideNotOptedIn, fullScreenButton },
        };
        Grid.SetRow(recipientTools, 4);

        Content = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
            },
            Children = { TemplateCombo, ComposePanel, FromPanel, ReachInfo, recipientTools },
        };
    }
}
