/*
 * Handles the pager's user input: Enter in any of three jump boxes (main, compact flyout, overflow
 * flyout), the first/previous/next/last buttons, numbered page buttons and the page-size combos,
 * all of which end by setting CurrentPage or PageSize. BuildPageButtonModel turns the current page
 * and page count into a list of page numbers with 0 marking a gap, and BuildNumberedPages renders
 * that list as buttons whose Tag carries the page. All page-size combos share one handler that
 * honours _suppressComboEvents and tracks the "All" mode in _allSelected. When the chosen size
 * equals the current PageSize, it calls SyncAllCombos and Refresh itself instead of assigning
 * PageSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Primitives;

public sealed partial class PagingControl : UserControl
{
    private void OnCompactJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            // Enter commits the typed page; marking the event handled stops it routing further.
            TryCompactJump();
            e.Handled = true;
        }
    }

    private void TryCompactJump()
    {
        TryJumpFrom(PART_CompactJumpInput, PART_CompactFlyout);
    }

    private void RebuildOverflowPageSizeCombo()
    {
        RebuildPageSizeComboFor(PART_OverflowPageSizeCombo);
    }

    private void OnOverflowPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        HandlePageSizeSelectionChanged(PART_OverflowPageSizeCombo);
    }

    private void OnOverflowJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            TryOverflowJump();
            e.Handled = true;
        }
    }

    private void TryOverflowJump()
    {
        TryJumpFrom(PART_OverflowJumpInput, PART_OverflowFlyout);
    }

    private void TryJumpFrom(TextBox input, Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase flyout)
    {
        if (input == null)
        {
            return;
        }

        // Parsing as uint rejects empty, negative or non-numeric text. Text outside 1..PageCount
        // also leaves the input and flyout untouched so the user can correct it. With PageCount 0
        // no value passes.
        if (uint.TryParse(input.Text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.CurrentCulture, out var page))
        {
            var pageCount = PageCount;
            if (page >= 1 && page <= pageCount)
            {
                CurrentPage = page;
                input.Text = string.Empty;
                flyout?.Hide();
            }
        }
    }

    /// <summary>
    /// Computes which buttons to show. <c>0</c> is an ellipsis sentinel;
    /// <c>1</c> and <c>pageCount</c> always bracket the list; the window sits around the current page.
    /// </summary>
    internal static IList<uint> BuildPageButtonModel(uint currentPage, uint pageCount, int maxNumbered)
    {
        var result = new List<uint>();
        if (pageCount == 0)
        {
            return result;
        }

        // A floor of 5 keeps the window below at least 1, since (5 - 3) / 2 = 1.
        if (maxNumbered < 5)
        {
            maxNumbered = 5;
        }

        // Every page fits, so no ellipsis is needed.
        if (pageCount <= (uint)maxNumbered)
        {
            for (uint i = 1; i <= pageCount; i++)
            {
                result.Add(i);
            }

            return result;
        }

        // Example with maxNumbered 7, pageCount 20, currentPage 10: window 2, start 8, end 12,
        // giving 1, 0, 8..12, 0, 20.
        var window = (maxNumbered - 3) / 2;
        // Page 1 is always added separately, so the window never starts below 2.
        var start = (uint)(currentPage > (uint)(window + 1) ? currentPage - window : 2);
        // The last page is added separately, so the window stops at pageCount - 1.
        var end = (uint)(currentPage + window < pageCount ? currentPage + window : pageCount - 1);

        // Keep window constant size at the list edges by shifting the opposite end.
        var span = end - start + 1;
        // target is maxNumbered minus the slots for the first and last pages. With an even
        // maxNumbered such as 6, a mid-list window spans 3 against a target of 4, and no shift
        // applies.
        var target = maxNumbered - 2;
        if (span < target)
        {
            if (start == 2)
            {
                // Example with currentPage 1, maxNumbered 7, pageCount 20: start 2, end 3, span 2
                // < 5, so end becomes min(19, 6) = 6, giving 1, 2..6, 0, 20.
                end = Math.Min(pageCount - 1, start + (uint)target - 1);
            }
            else if (end == pageCount - 1)
            {
                // Here end equals pageCount - 1, which is at least maxNumbered, so end - target +
                // 1 is at least 3 and cannot underflow.
                start = Math.Max(2, end - (uint)target + 1);
            }
        }

        result.Add(1);
        if (start > 2)
        {
            result.Add(0);
        }

        for (var i = start; i <= end; i++)
        {
            result.Add(i);
        }

        if (end < pageCount - 1)
        {
            result.Add(0);
        }

        result.Add(pageCount);
        return result;
    }

    private void BuildNumberedPages(uint current, uint pageCount, int maxNumbered)
    {
        // The panel is rebuilt from scratch on each call rather than updated in place.
        PART_NumberedPages.Children.Clear();
        var model = BuildPageButtonModel(current, pageCount, maxNumbered);
        foreach (var page in model)
        {
            if (page == 0)
            {
                PART_NumberedPages.Children.Add(new TextBlock { Text = "…", VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 0, 4, 0), FontSize = 12 });
                continue;
            }

            var isSelected = page == current;
            var button = new Button
            {
                Content = page.ToString(System.Globalization.CultureInfo.CurrentCulture),
                MinWidth = 32,
                Padding = new Thickness(6, 0, 6, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Tag = page
            };
            // The current page is shown disabled, with the accent style if the resource exists.
            // Other pages get a transparent, borderless look.
            if (isSelected)
            {
                if (Application.Current.Resources["AccentButtonStyle"] is Microsoft.UI.Xaml.Style accent)
                {
                    button.Style = accent;
                }

                button.IsEnabled = false;
            }
            else
            {
                button.Background = new SolidColorBrush(Colors.Transparent);
                button.BorderThickness = new Thickness(0);
            }

            // OnNumberedPageClick reads the boxed uint back from Tag.
            button.Click += OnNumberedPageClick;
            PART_NumberedPages.Children.Add(button);
        }
    }

    private void OnNumberedPageClick(object sender, RoutedEventArgs e)
    {
        if (sender is Button button && button.Tag is uint page)
        {
            CurrentPage = page;
        }
    }

    private void OnFirstClick(object sender, RoutedEventArgs e)
    {
        CurrentPage = 1;
    }

    private void OnPrevClick(object sender, RoutedEventArgs e)
    {
        if (CurrentPage > 1)
        {
            CurrentPage -= 1;
        }
    }

    private void OnNextClick(object sender, RoutedEventArgs e)
    {
        if (CurrentPage < PageCount)
        {
            CurrentPage += 1;
        }
    }

    private void OnLastClick(object sender, RoutedEventArgs e)
    {
        var pageCount = PageCount;
        if (pageCount > 0)
        {
            CurrentPage = pageCount;
        }
    }

    private void OnPageSizeSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        HandlePageSizeSelectionChanged(PART_PageSizeCombo);
    }

    private void HandlePageSizeSelectionChanged(ComboBox combo)
    {
        // While _suppressComboEvents is true, selection changes do not feed back into PageSize.
        if (_suppressComboEvents)
        {
            return;
        }

        if (combo?.SelectedItem is not PageSizeItem item)
        {
            return;
        }

        // Records that a page size was picked through a combo.
        _pageSizeTouched = true;

        if (item.IsAll)
        {
            _allSelected = true;
            ApplyAllPageSize();
            return;
        }

        var wasAll = _allSelected;
        _allSelected = false;

        if (item.Value != PageSize)
        {
            PageSize = item.Value;
        }
        else if (wasAll)
        {
            // User was in "All" mode and picked the same numeric value — PageSize setter
            // won't fire, so sync the combos and refresh here.
            SyncAllCombos();
            Refresh();
        }
    }

    private void ApplyAllPageSize()
    {
        // "All" uses the total item count as the page size, so 250 items give one page of 250.
        // Zero items map to 1 to keep PageSize nonzero.
        var all = TotalItemCount == 0 ? 1u : TotalItemCount;
        if (PageSize != all)
        {
            PageSize = all;
        }
        else
        {
            // The size already matches, so assigning it would do nothing. The combos and view are
            // refreshed directly instead.
            SyncAllCombos();
            Refresh();
        }
    }

    private void OnJumpKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key == Windows.System.VirtualKey.Enter)
        {
            TryJump();
            e.Handled = true;
        }
    }

    private void TryJump()
    {
        // The main jump box has no flyout. TryJumpFrom's null-conditional Hide skips the hide
        // step.
        TryJumpFrom(PART_JumpInput, null);
    }
}
