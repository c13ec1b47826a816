/*
 * Renders one recurring-order row and recursively builds a nested control for each child row, down
 * to a depth limit. Every DataContext change rebuilds the children. The expand button flips the
 * row's IsExpanded flag and shows or hides the children panel. Edit and remove clicks raise events
 * carrying the row, and each parent re-raises its children's events, so a handler on the top
 * control hears requests from every nested level.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringOrderLineItemControl : UserControl
{
    public RecurringOrderLineItemControl()
    {
        InitializeComponent();
        // This also fires when BuildChildren assigns a child's DataContext, which is how the
        // recursion goes one level deeper.
        DataContextChanged += OnDataContextChanged;
    }

    public int Depth { get; set; }
    public const int DefaultMaxDepth = 5;
    public int MaxDepth { get; set; } = DefaultMaxDepth;

    private readonly List<RecurringOrderLineItemControl> _childControls = new();

    public event EventHandler<RecurringOrderItemRow>? EditRequested;
    public event EventHandler<RecurringOrderItemRow>? RemoveRequested;

    private RecurringOrderItemRow? Row => DataContext as RecurringOrderItemRow;

    private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        BuildChildren();
    }

    private void BuildChildren()
    {
        // Tear down previous children
        foreach (var child in _childControls)
        {
            // Unhooking before clearing stops discarded children from forwarding events through
            // this control.
            child.EditRequested -= Bubble;
            child.RemoveRequested -= BubbleRemove;
        }
        _childControls.Clear();
        ChildrenPanel.Children.Clear();

        var row = Row;
        ExpandButton.Visibility = row != null && row.HasChildren ? Visibility.Visible : Visibility.Collapsed;

        if (row == null || !row.HasChildren) return;

        UpdateExpandGlyph(row.IsExpanded);
        ChildrenPanel.Visibility = row.IsExpanded ? Visibility.Visible : Visibility.Collapsed;

        // With Depth 3 and MaxDepth 5, 4 >= 5 is false, so depth-4 children are built; those stop
        // at 5 >= 5 and show an expand button with no nested rows.
        if (Depth + 1 >= MaxDepth) return;

        foreach (var child in row.Children)
        {
            var childControl = new RecurringOrderLineItemControl
            {
                Depth = Depth + 1,
                MaxDepth = MaxDepth,
            };
            childControl.EditRequested += Bubble;
            childControl.RemoveRequested += BubbleRemove;
            childControl.DataContext = child;

            _childControls.Add(childControl);
            ChildrenPanel.Children.Add(childControl);
        }
    }

    private void Expand_Click(object sender, RoutedEventArgs e)
    {
        var row = Row;
        if (row == null) return;
        // The state lives on the row, so a rebuild from the same row keeps it.
        row.IsExpanded = !row.IsExpanded;
        UpdateExpandGlyph(row.IsExpanded);
        ChildrenPanel.Visibility = row.IsExpanded ? Visibility.Visible : Visibility.Collapsed;
    }

    private void UpdateExpandGlyph(bool expanded)
    {
        // ChevronDown (E70D) when expanded, ChevronRight (E76C) when collapsed
        ExpandGlyph.Glyph = expanded ? "\uE70D" : "\uE76C";
    }

    private void Edit_Click(object sender, RoutedEventArgs e)
    {
        var row = Row;
        if (row != null) EditRequested?.Invoke(this, row);
    }

    private void Remove_Click(object sender, RoutedEventArgs e)
    {
        var row = Row;
        if (row != null) RemoveRequested?.Invoke(this, row);
    }

    /// <summary>
    /// The sender becomes this control, so handlers must use the row, not the sender, to find the
    /// item.
    /// </summary>
    private void Bubble(object? sender, RecurringOrderItemRow row)
        => EditRequested?.Invoke(this, row);

    private void BubbleRemove(object? sender, RecurringOrderItemRow row)
        => RemoveRequested?.Invoke(this, row);
}
