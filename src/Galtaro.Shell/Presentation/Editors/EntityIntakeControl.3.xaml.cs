/*
 * Switches the editor between a wide and a narrow layout based on the width of LayoutRoot. The
 * constructor starts narrow, and on load the layout is applied once and again on every size
 * change, so the second form column and the duplicates card appear only in the wide layout.
 */
using System;
using Uno.Extensions.Reactive.Sync;
using System.Text.Json;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;
using Button = Microsoft.UI.Xaml.Controls.Button;
using ComboBox = Microsoft.UI.Xaml.Controls.ComboBox;
using ItemsControl = Microsoft.UI.Xaml.Controls.ItemsControl;
using TextBox = Microsoft.UI.Xaml.Controls.TextBox;
using UserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace Galtaro.Shell.Presentation.Editors;

/// <summary>
/// Editor for <c>Entity</c> master rows + their <c>Person</c>, <c>Contact</c> and promotion children.
/// </summary>
public sealed partial class EntityIntakeControl : UserControl
{
    private static readonly TimeSpan DuplicateDebounce = TimeSpan.FromMilliseconds(400);

    public EntityIntakeControl()
    {
        this.InitializeComponent();
        // Starts collapsed so the second form column stays hidden until the first width check
        // runs.
        FormColB.Visibility = Visibility.Collapsed;
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        LayoutRoot.SizeChanged += (_, args) => ApplyWidthLayout(args.NewSize.Width);
        // Applies the current width right away, so the layout is correct before any resize
        // happens.
        ApplyWidthLayout(LayoutRoot.ActualWidth);
    }

    private void ApplyWidthLayout(double width)
    {
        // For example, 799 gives the narrow layout and 800 gives the wide one.
        bool wide = width >= 800;
        FormColumnB.Width = wide ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        // Set to zero in both layouts.
        CardsGrid.ColumnDefinitions[1].Width = new GridLength(0);
        FormColB.Visibility = wide ? Visibility.Visible : Visibility.Collapsed;
        // When narrow, this column takes the star width, but the duplicates card inside it is
        // collapsed.
        DuplicatesColumn.Width = wide ? new GridLength(250) : new GridLength(1, GridUnitType.Star);
        DuplicatesCard.Visibility = wide ? Visibility.Visible : Visibility.Collapsed;
    }
}
