/*
 * Builds the support conversation's item templates in code and handles its action buttons. The
 * message and event templates bind fields of a message record once, and attachments show through a
 * nested repeater of hyperlinks. Styling comes first from the control's own resources and then
 * from the application's. The ticket action handlers run one ticket operation on the draft and
 * send the pending message only when that operation reports no error, while the webcam handlers
 * upload captured bytes to the draft as an attachment through the dispatcher.
 */
namespace Galtaro.Shell.Presentation.Support;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Support;
using Galtaro.Shell.Services.Support;
using Windows.System;
using SupportTicketMessageAttachmentDto = Galtaro.Data.Dto.Support.SupportTicketMessageAttachmentDto;

public sealed partial class SupportConversationView : UserControl
{
    #region View Initialization

    public SupportConversationView()
    {
        this.InitializeComponent();
    }

    #endregion

    #region Templates

    private DataTemplate CreateMessageTemplate()
    {
        // The attachment template is built once, outside the factory, so every realized message
        // element shares it instead of building a new template per item.
        var attachmentTemplate = this.CreateAttachmentTemplate();

        // The factory runs each time the host realizes an element, so each call creates fresh
        // controls.
        return new DataTemplate(() =>
        {
            var body = new TextBlock();
            // One-time bindings read the value when the data context is assigned and do not follow
            // later changes to the record.
            body.SetBinding(TextBlock.TextProperty, OneTime(nameof(SupportTicketMessageDto.Body)));

            var attachments = new ItemsRepeater { ItemTemplate = attachmentTemplate };
            attachments.SetBinding(ItemsRepeater.ItemsSourceProperty, OneTime(nameof(SupportTicketMessageDto.Attachments)));

            var time = new TextBlock();
            // Unlike the event template, this time binding has no converter.
            time.SetBinding(TextBlock.TextProperty, OneTime(nameof(SupportTicketMessageDto.CreateTime)));

            return new Border
            {
                Child = new StackPanel
                {
                    Children = { body, attachments, time },
                },
            };
        });
    }

    /// <summary>
    /// Each link navigates to the attachment's signed URL and shows its display name as its
    /// content.
    /// </summary>
    private DataTemplate CreateAttachmentTemplate() => new DataTemplate(() =>
    {
        var link = new HyperlinkButton
        {
            Padding = new Thickness(0),
            FontSize = this.FindResource<double>("GaltaroFontSizeBody"),
            Foreground = this.FindResource<Brush>("GaltaroChatOutgoingSecondaryTextBrush"),
        };
        link.SetBinding(HyperlinkButton.NavigateUriProperty, OneTime(nameof(SupportTicketMessageAttachmentDto.SignedUrl)));
        link.SetBinding(ContentControl.ContentProperty, OneTime(nameof(SupportTicketMessageAttachmentDto.DisplayName)));
        return link;
    });

    private DataTemplate CreateEventTemplate() => new DataTemplate(() =>
    {
        var body = new TextBlock
        {
            FontStyle = Windows.UI.Text.FontStyle.Italic,
            FontSize = this.FindResource<double>("GaltaroFontSizeBody"),
            Foreground = this.FindResource<Brush>("TextFillColorSecondaryBrush"),
        };
        body.SetBinding(TextBlock.TextProperty, OneTime(nameof(SupportTicketMessageDto.Body)));

        var time = new TextBlock
        {
            FontSize = 10,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = this.FindResource<Brush>("TextFillColorSecondaryBrush"),
        };
        var timeBinding = OneTime(nameof(SupportTicketMessageDto.CreateTime));
        // The converter is attached before SetBinding so the binding is applied with it.
        timeBinding.Converter = this.FindResource<IValueConverter>("SupportTimeConverter");
        time.SetBinding(TextBlock.TextProperty, timeBinding);

        return new Border
        {
            CornerRadius = new CornerRadius(12),
            HorizontalAlignment = HorizontalAlignment.Center,
            Padding = new Thickness(12, 4, 12, 4),
            Margin = new Thickness(0, 8, 0, 8),
            Background = this.FindResource<Brush>("SystemFillColorNeutralBackgroundBrush"),
            Child = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children = { body, time },
            },
        };
    });

    /// <summary>
    /// Shared by all three templates, so every templated field is bound one-time.
    /// </summary>
    private static Binding OneTime(string path) => new Binding
    {
        Path = new PropertyPath(path),
        Mode = BindingMode.OneTime,
    };

    /// <summary>
    /// Looks in the control's dictionary first and falls back to the application's. A key missing
    /// from both, or a value of another type, makes the call throw.
    /// </summary>
    private T FindResource<T>(string key) =>
        (T)(this.Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key]);

    #endregion

    #region EventHandlers

    #region Button Actions

    private async void OnConvertClicked(object sender, RoutedEventArgs e)
    {
        // The operation's result stops the flow only when it is non-null and carries an error. A
        // null result, or one whose Error is null, goes on to send the draft message.
        if (await this.draft.ConvertToTicketAsync() is { Error: not null })
        {
            return;
        }

        await this.draft.SendMessageAsync();
    }

    private async void OnResolveClicked(object sender, RoutedEventArgs e)
    {
        // Same gate as converting: a resolve that reports an error leaves the draft message
        // unsent.
        if (await this.draft.ResolveTicketAsync() is { Error: not null })
        {
            return;
        }

        await this.draft.SendMessageAsync();
    }

    private void OnClaimClicked(object sender, RoutedEventArgs e)
    {
    }

    private async void OnCloseClicked(object sender, RoutedEventArgs e)
    {
        // Same gate again: a close that reports an error leaves the draft message unsent.
        if (await this.draft.CloseTicketAsync() is { Error: not null })
        {
            return;
        }

        await this.draft.SendMessageAsync();
    }

    private async void OnCaptureClicked(object sender, RoutedEventArgs e)
    {
        var result = await this.vt726FrotaService.CaptureWebcamAsync();
        // A failed capture, or one that returns no bytes, ends the handler without feedback.
        if (result.IsFailure || result.Value is null)
        {
            return;
        }
        var bytes = result.Value;
        // The upload runs through the dispatcher with the view's cancellation token, and the
        // captured bytes are wrapped in an in-memory stream.
        await this.Dispatcher.ExecuteAsync(this.CancellationToken, async (_) =>
        {
            // Every capture is uploaded under the same file name and JPEG type.
            await this.draft.UploadTicketMessageAttachmentAsFileAsync(
                RandomAccessStreamExtensions.CreateInMemoryFromBytes(bytes),
                "webcam-capture.jpg",
                "image/jpeg");
        });
    }

    private async void OnRecordClicked(object sender, RoutedEventArgs e)
    {
        var result = await this.vt726FrotaService.RecordWebcamAsync();
        if (result.IsFailure || result.Value is null)
        {
            return;
        }
        var bytes = result.Value;
        // Same flow as capturing a photo, but the bytes are uploaded as an MP4 video under a fixed
        // name.
        await this.Dispatcher.ExecuteAsync(this.CancellationToken, async (_) =>
        {
            await this.draft.UploadTicketMessageAttachmentAsFileAsync(
                RandomAccessStreamExtensions.CreateInMemoryFromBytes(bytes),
                "webcam-recording.mp4",
                "video/mp4");
        });
    }

    #endregion

    #endregion
}
