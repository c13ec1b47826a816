/*
 * A user control that shows one timeline message item through a dependency property, and turns a
 * close click or a tap on an attachment image into events for its host to handle.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class MessageDetailControl : UserControl
{
    public MessageDetailControl()
    {
        InitializeComponent();
    }

    public event EventHandler? CloseRequested;
    public event EventHandler<string>? MediaTapped;

    public EntityTimelineItemDto? MessageItem
    {
        get { return (EntityTimelineItemDto?)GetValue(MessageItemProperty); }
        set { SetValue(MessageItemProperty, value); }
    }

    /// <summary>
    /// Registered with a null default, so MessageItem reads null until a binding or the host sets
    /// it.
    /// </summary>
    public static readonly DependencyProperty MessageItemProperty =
        DependencyProperty.Register(
            nameof(MessageItem),
            typeof(EntityTimelineItemDto),
            typeof(MessageDetailControl),
            new PropertyMetadata(null));

    private void Close_Click(object sender, RoutedEventArgs e)
    {
        CloseRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// A tap is ignored unless it comes from an Image bound to an attachment whose MediaUrl isn't
    /// blank; otherwise that URL goes to MediaTapped subscribers.
    /// </summary>
    private void AttachmentTile_Tapped(object sender, TappedRoutedEventArgs e)
    {
        if (sender is not Image img)
        {
            return;
        }

        if (img.DataContext is not MessageAttachmentDto attachment)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(attachment.MediaUrl))
        {
            return;
        }

        MediaTapped?.Invoke(this, attachment.MediaUrl);
    }
}
