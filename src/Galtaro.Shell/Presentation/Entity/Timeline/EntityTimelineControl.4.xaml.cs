/*
 * Hosts the entity timeline, exposing item and group collections that raise PropertyChanged when
 * replaced. It creates its ViewModel after InitializeComponent and refreshes the compiled bindings
 * whenever that view model reports a change. Tapping an attachment in a chat bubble opens a
 * separate preview window, and two buttons step the scroll viewer's zoom.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Data.Dto;
using Galtaro.Entity.Timeline.Stores;
using Galtaro.Shell.Presentation.Entity.Timeline.Layout;
using Galtaro.Shell.Presentation.Extensions;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class EntityTimelineControl : UserControl
{
    public new event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Items and SupportingGroups are assigned before InitializeComponent so the first binding pass
    /// reads these two collections rather than null.
    /// </summary>
    public EntityTimelineControl()
    {
        Items = [];
        SupportingGroups = [];

        this.InitializeComponent();
        // The ViewModel must exist before OnViewModelChanged runs, because that method returns
        // early when it is null.
        this.ViewModel = new ViewModel(this);

        this.OnViewModelChanged();
    }

    public ViewModel? ViewModel { get; }

    // Collection properties with backing fields
    private ObservableCollection<EntityTimelineItem> _items;
    private ObservableCollection<EntityTimelineGroupBase> _groups;
    private ObservableCollection<EntityTimelineGroupBase> _supportingGroups ;

    public ObservableCollection<EntityTimelineItem> Items
    {
        get => _items;
        // Replacing the collection raises PropertyChanged only when the reference differs; adding
        // or removing entries inside it is reported by the ObservableCollection itself, not here.
        set
        {
            if (_items != value)
            {
                _items = value;
                OnPropertyChanged();
            }
        }
    }

    public ObservableCollection<EntityTimelineGroupBase> Groups
    {
        get => _groups;
        set
        {
            if (_groups != value)
            {
                _groups = value;
                OnPropertyChanged();
            }
        }
    }

    public ObservableCollection<EntityTimelineGroupBase> SupportingGroups
    {
        get => _supportingGroups;
        set
        {
            if (_supportingGroups != value)
            {
                _supportingGroups = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// CallerMemberName fills in the calling property's name, for example "Items" from the Items
    /// setter.
    /// </summary>
    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void OnViewModelChanged()
    {
        if (this.ViewModel is null)
            return;

        this.ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        // Called once directly so the compiled x:Bind bindings reflect the view model's initial
        // state, not only its later changes.
        OnViewModelPropertyChanged(null, null);

        void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs? e)
        {
            this.Bindings?.Update();
        }
    }

    private void AttachmentTile_Tapped(
        object sender,
        Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e
    )
    {
        // Only taps from a ChatBubbleControl whose Item is an EntityTimelineItemBase open a
        // preview; any other sender is ignored.
        if (sender is not ChatBubbleControl c || c.Item is not EntityTimelineItemBase item)
            return;

        var preview = new AttachmentPreviewWindow();
        // The item's Id selects the attachment, and this control's XamlRoot is passed along with
        // it.
        preview.ViewModel.ShowAttachment(item.Id, this.XamlRoot);
        preview.Activate();
    }


    private void ZoomOutButton_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Null offsets keep the current scroll position, and each tap lowers the zoom by 0.2, for
        // example from 1.0 to 0.8.
        ScrollViewer.ChangeView(null, null, ScrollViewer.ZoomFactor - 0.2f);
    }

    private void ZoomInButton_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Each tap raises the zoom by 0.2, for example from 1.0 to 1.2, leaving the scroll offsets
        // unchanged.
        ScrollViewer.ChangeView(null, null, ScrollViewer.ZoomFactor + 0.2f);
    }
}
