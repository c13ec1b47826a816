using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Cards;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Models;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// One card slot of the General Info page: the card(s) of one server card collection, built from
/// their registrations ("entity.generalInfo.*"). One card shows under its own title; several
/// share the slot as tabs. The expand button asks the page to show the slot enlarged
/// (ExpandRequested true) or back in its column (false).
/// </summary>
public sealed partial class CardSelectorControl : UserControl
{
    private readonly Grid _root = new();
    private readonly SectionCard _card = new();
    private readonly Button _expandButton;
    private IReadOnlyList<string>? _items;
    private bool _expanded;

    public CardSelectorControl()
    {
        _expandButton = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            Padding = new Thickness(6),
            Margin = new Thickness(0, 4, 4, 0),
            Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderThickness = new Thickness(0),
            Content = new FontIcon { Glyph = "\uE740", FontSize = 12 }, // FullScreen
        };
        ToolTipService.SetToolTip(_expandButton, "Expand");
        _expandButton.Click += (_, _) => SetExpanded(!_expanded);

        _root.Children.Add(_card);
        _root.Children.Add(_expandButton);
        Content = _root;
    }

    /// <summary>Raised with true to enlarge the slot and false to put it back.</summary>
    public event EventHandler<bool>? ExpandRequested;

    /// <summary>The registry keys of the cards in this slot, in display order.</summary>
    public IReadOnlyList<string>? Items
    {
        get => _items;
        set
        {
            _items = value;
            Build();
        }
    }

    private void SetExpanded(bool expanded)
    {
        _expanded = expanded;
        ((FontIcon)_expandButton.Content).Glyph = expanded ? "\uE73F" : "\uE740"; // BackToWindow / FullScreen
        ToolTipService.SetToolTip(_expandButton, expanded ? "Collapse" : "Expand");
        ExpandRequested?.Invoke(this, expanded);
    }

    private void Build()
    {
        _card.Tabs.Clear();
        _card.Body = null;
        _card.Title = null;

        var registry = ServiceLocator.GetService<IControlRegistry>();
        if (registry is null || _items is null)
        {
            return;
        }

        var cards = new List<(string Header, UserControl Control)>();
        foreach (var key in _items)
        {
            if (registry.TryGet((ControlKeyId)key, out var def) && def.CreateContent is not null)
            {
                cards.Add((def.Header, this.CreateControl(def.CreateContent)));
            }
        }

        if (cards.Count == 1)
        {
            _card.Title = cards[0].Header;
            _card.Body = cards[0].Control;
            return;
        }

        foreach (var (header, control) in cards)
        {
            _card.Tabs.Add(new SectionCardTab { Header = header, Content = control });
        }
    }
}
