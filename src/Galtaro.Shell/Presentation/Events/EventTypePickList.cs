/*
 * Shows a scrollable, filterable list of event types and raises EventTypePicked when one is chosen
 * by click or by Enter in the filter box. SetData stores the types and favorite ids, and Render
 * rebuilds every row from that state whenever the filter text, the data or a favorite changes.
 * Favorites are listed first, then a divider, then the remaining types. Clicking a star changes
 * the favorite set at once, then calls the save delegate and undoes the change if the save throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// Picker list of event types, filterable by type and category name, with favorites pinned to
/// the top.
/// </summary>
public sealed class EventTypePickList : UserControl
{
    private readonly StackPanel _rows = new() { Spacing = 0 };
    private readonly AutoSuggestBox _filter;
    /// <summary>
    /// When null, starring changes only the in-memory set and nothing is saved.
    /// </summary>
    private readonly Func<int, bool, Task>? _saveFavorite;

    private IReadOnlyList<EventTypeDto> _types = Array.Empty<EventTypeDto>();
    private readonly HashSet<int> _favorites = new();
    /// <summary>
    /// Rows in on-screen order, favorites first; Enter in the filter picks the first entry here.
    /// </summary>
    private List<EventTypeDto> _visible = new();

    public event EventHandler<EventTypeDto>? EventTypePicked;

    public EventTypePickList(Func<int, bool, Task>? saveFavorite)
    {
        _saveFavorite = saveFavorite;
        AutomationProperties.SetAutomationId(this, "AddEventTypeList");

        _filter = new AutoSuggestBox
        {
            PlaceholderText = "Filter event types",
            QueryIcon = new SymbolIcon(Symbol.Find),
            Margin = new Thickness(4, 0, 4, 6)
        };
        AutomationProperties.SetAutomationId(_filter, "AddEventTypeFilter");
        AutomationProperties.SetName(_filter, "Filter event types");
        // Every keystroke clears and rebuilds all rows, so row controls are never reused between
        // renders.
        _filter.TextChanged += (_, _) => Render();
        _filter.QuerySubmitted += (_, _) =>
        {
            // Enter takes the first visible row, so keyboard-only placement still works.
            if (_visible.FirstOrDefault() is { } first) EventTypePicked?.Invoke(this, first);
        };

        // Focus goes to the filter on load so the user can type straight away.
        Loaded += (_, _) => _filter.Focus(FocusState.Programmatic);

        var grid = new Grid { MinWidth = 260 };
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var scroller = new ScrollViewer
        {
            Content = _rows,
            MaxHeight = 440,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled
        };
        Grid.SetRow(_filter, 0);
        Grid.SetRow(scroller, 1);
        grid.Children.Add(_filter);
        grid.Children.Add(scroller);

        Content = grid;
    }

    private bool Matches(EventTypeDto t)
    {
        // Trimming means a whitespace-only query matches every type, and a type with no category
        // can match only on its name.
        var q = _filter.Text?.Trim();
        return string.IsNullOrEmpty(q)
            || t.Name.Contains(q, StringComparison.OrdinalIgnoreCase)
            || (t.Category?.Name?.Contains(q, StringComparison.OrdinalIgnoreCase) ?? false);
    }

    public void SetData(IEnumerable<EventTypeDto> types, IEnumerable<int> favoriteIds)
    {
        // Types with an Id of zero or less, or with IsActive equal to false, are dropped. Favorite
        // ids with no matching type stay in the set but produce no row.
        _types = types.Where(t => t.Id > 0 && t.IsActive != false).ToList();
        _favorites.Clear();
        _favorites.UnionWith(favoriteIds);
        Render();
    }

    private void Render()
    {
        _rows.Children.Clear();

        var matched = _types.Where(Matches).ToList();
        // Favorites are sorted by name alone and ignore SortOrder. For example, favorites "beta"
        // (SortOrder 1) and "Alpha" (SortOrder 5) list as Alpha, beta, while non-favorites with
        // the same values list as beta, Alpha.
        var favorites = matched.Where(t => _favorites.Contains(t.Id)).OrderBy(t => t.Name, StringComparer.OrdinalIgnoreCase).ToList();
        var rest = matched.Where(t => !_favorites.Contains(t.Id))
                          .OrderBy(t => t.SortOrder).ThenBy(t => t.Name, StringComparer.OrdinalIgnoreCase).ToList();

        _visible = [.. favorites, .. rest];

        foreach (var t in favorites) _rows.Children.Add(BuildRow(t, isFavorite: true));
        // The divider appears only when both groups have rows, so a list of only favorites or only
        // non-favorites has no stray line.
        if (favorites.Count > 0 && rest.Count > 0)
        {
            _rows.Children.Add(new Border
            {
                Height = 1,
                Margin = new Thickness(8, 4, 8, 4),
                Background = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
                Tag = "divider"
            });
            // The divider is the child just added, so it is the last item in the panel.
            AutomationProperties.SetAutomationId(_rows.Children[_rows.Children.Count - 1], "AddEventTypeDivider");
        }
        foreach (var t in rest) _rows.Children.Add(BuildRow(t, isFavorite: false));

        // The message tells apart an empty data set from a filter that matches nothing.
        if (_visible.Count == 0)
        {
            _rows.Children.Add(new TextBlock
            {
                Text = _types.Count == 0 ? "No event types are set up." : "No event types match.",
                Margin = new Thickness(12, 8, 12, 8),
                Opacity = 0.7
            });
        }
    }

    private FrameworkElement BuildRow(EventTypeDto type, bool isFavorite)
    {
        var row = new Grid();
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // The same text serves as tooltip and accessible name. It describes what a click will do
        // given the current state, and it stays current because every toggle rebuilds the rows.
        var action = isFavorite
            ? "Remove " + type.Name + " from your favorites"
            : "Add " + type.Name + " to your favorites";

        var star = new Button
        {
            Content = new FontIcon
            {
                FontFamily = (Microsoft.UI.Xaml.Media.FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                FontSize = 14,
                Glyph = isFavorite ? "\uE735" : "\uE734"
            },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            Padding = new Thickness(8, 6, 8, 6),
            VerticalAlignment = VerticalAlignment.Stretch
        };
        ToolTipService.SetToolTip(star, action);
        AutomationProperties.SetName(star, action);
        AutomationProperties.SetAutomationId(star, $"AddEventTypeStar_{type.Id}");
        // Save errors are caught inside ToggleFavoriteAsync, so this async void handler gets no
        // exception from a failed save.
        star.Click += async (_, _) => await ToggleFavoriteAsync(type.Id);

        var button = new Button
        {
            Content = new TextBlock { Text = type.Name, TextTrimming = TextTrimming.CharacterEllipsis },
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Padding = new Thickness(4, 6, 12, 6)
        };
        AutomationProperties.SetName(button, type.Name);
        AutomationProperties.SetAutomationId(button, $"AddEventType_{type.Id}");
        button.Click += (_, _) => EventTypePicked?.Invoke(this, type);

        Grid.SetColumn(star, 0);
        Grid.SetColumn(button, 1);

        row.Children.Add(star);
        row.Children.Add(button);
        return row;
    }

    // Optimistic: the star fills/empties on click and writes through.
    // A failure flips it back rather than silently showing a state the server didn't persist.
    private async Task ToggleFavoriteAsync(int typeId)
    {
        // starred is the new state: true means the type is being added to favorites.
        var starred = !_favorites.Contains(typeId);
        if (starred) _favorites.Add(typeId); else _favorites.Remove(typeId);
        // Rendering before the save moves the row to its new group at once.
        Render();

        if (_saveFavorite is null) return;
        try
        {
            await _saveFavorite(typeId, starred);
        }
        catch (Exception)
        {
            // Undoes the change made above and rebuilds the rows, so the row goes back to the
            // group it was in before.
            if (starred) _favorites.Remove(typeId); else _favorites.Add(typeId);
            Render();
        }
    }
}
