using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Links;
using Color = Windows.UI.Color;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// One card on the board: the paper in the card's colour, its title, text and checklist in the author's ink,
/// the due date, the record it is about, the pushpin that holds it and the corner grip that resizes it. In the
/// narrow stack it is a plain card the width of the list, without pin or grip. The board adds its own marks
/// (pile sheets, selection, clip target) as further children.
/// </summary>
public sealed partial class CorkboardCardView : Grid
{
    private readonly bool _stacked;
    private readonly Border _paper = new();
    private readonly StackPanel _content = new() { Spacing = 6 };
    private Image? _photo;

    public CorkboardCardView(CorkboardCardDto card, bool stacked)
    {
        Card = card;
        _stacked = stacked;
        PinStyle = CorkboardPushpin.StyleFor(card.Id);
        PinLean = CorkboardPushpin.LeanFor(card.Id, PinStyle);

        _paper.Child = _content;
        _paper.Padding = new Thickness(14, 20, 14, 14);
        Children.Add(_paper);

        Pin = CorkboardPushpin.Build(PinColor, PinStyle, PinLean, IsSmileyPin);
        Pin.HorizontalAlignment = HorizontalAlignment.Center;
        Pin.VerticalAlignment = VerticalAlignment.Top;
        Pin.Margin = new Thickness(0, -CorkboardPushpin.Overhang, 0, 0);
        Pin.IsHitTestVisible = false;
        Pin.Visibility = stacked ? Visibility.Collapsed : Visibility.Visible;
        Children.Add(Pin);

        Grip = new Border
        {
            Width = 18,
            Height = 18,
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            Background = new SolidColorBrush(Colors.Transparent),
            Visibility = stacked ? Visibility.Collapsed : Visibility.Visible,
            Child = new FontIcon { Glyph = "\uE76F", FontSize = 10, Opacity = 0.45, Foreground = CorkboardUi.Brush(CorkboardUi.InkGraphite) },
        };
        AutomationProperties.SetAutomationId(Grip, $"CorkCardGrip{card.Id}");
        ToolTipService.SetToolTip(Grip, "Drag to resize");
        Children.Add(Grip);

        AutomationProperties.SetAutomationId(this, $"CorkCard{card.Id}");
        AutomationProperties.SetName(this, DisplayTitle(card));

        // Right click, or press and hold, asks the board for the card's menu.
        RightTapped += (_, e) =>
        {
            e.Handled = true;
            MenuRequested?.Invoke(this, this, e.GetPosition(this));
        };
        Holding += (_, e) =>
        {
            if (e.HoldingState != Microsoft.UI.Input.HoldingState.Started) return;
            e.Handled = true;
            MenuRequested?.Invoke(this, this, e.GetPosition(this));
        };

        Refresh();
    }

    public CorkboardCardDto Card { get; }

    /// <summary>The corner the card is resized by (the board carries the view in its Tag).</summary>
    public FrameworkElement Grip { get; }

    /// <summary>The pushpin holding the card; its base sits on the card's top centre.</summary>
    public FrameworkElement Pin { get; }

    public CorkboardPinStyle PinStyle { get; }

    public double PinLean { get; }

    /// <summary>The pin tells the due state: red overdue, amber due soon, green done, silver otherwise.</summary>
    public Color PinColor => IsSmileyPin ? CorkboardUi.SmileyYellow : CorkboardUi.PinColor(CorkboardUi.DueState(Card));

    /// <summary>The joke of the day hangs on a smiley.</summary>
    public bool IsSmileyPin => Card.Kind == CorkboardCardKindEnum.Joke;

    /// <summary>True while the card hangs on its own pin on the board (the stack has no pins).</summary>
    public bool IsPin => Pin.Visibility == Visibility.Visible;

    /// <summary>Right click or hold: the view, the element to anchor the menu on, and where.</summary>
    public event Action<CorkboardCardView, FrameworkElement, Point?>? MenuRequested;

    /// <summary>A checklist line ticked or unticked on the card, by its index among the text's lines.</summary>
    public event Action<CorkboardCardView, int>? ChecklistToggled;

    /// <summary>Draws the card again from its card's values: size, paper, ink and text.</summary>
    public void Refresh()
    {
        var card = Card;
        var overdue = CorkboardUi.DueState(card) == CorkboardDueState.Overdue;

        if (_stacked)
        {
            Width = double.NaN;
            Height = double.NaN;
            HorizontalAlignment = HorizontalAlignment.Stretch;
        }
        else
        {
            // A size of zero means automatic: the card grows with its text up to the automatic limits.
            Width = card.Width > 0 ? card.Width : double.NaN;
            Height = card.Height > 0 ? card.Height : double.NaN;
            MinWidth = CorkboardUi.MinCardWidth;
            MinHeight = CorkboardUi.MinCardHeight;
            MaxWidth = card.Width > 0 ? CorkboardUi.MaxManualCardWidth : CorkboardUi.MaxAutoCardWidth;
            MaxHeight = card.Height > 0 ? CorkboardUi.MaxManualCardHeight : CorkboardUi.MaxAutoCardHeight;
            RenderTransformOrigin = new Point(0.5, 0);
            RenderTransform = new RotateTransform { Angle = CorkboardUi.Tilt(card.Id, overdue) };
        }

        var paper = CorkboardUi.CardColor(card);
        var (shadowX, shadowY) = CorkboardUi.ShadowOffset(card.Id);
        _paper.Background = CorkboardUi.Brush(paper);
        _paper.BorderBrush = CorkboardUi.Brush(CorkboardUi.Darken(paper, 0.12));
        _paper.BorderThickness = new Thickness(0.6);
        _paper.Margin = _stacked ? new Thickness(0) : new Thickness(0, 0, shadowX, shadowY);

        var ink = CorkboardUi.Brush(CorkboardUi.InkColor(card.AuthorKind));
        _content.Children.Clear();
        _photo = null;

        if (CorkboardUi.StageChipText(card) is { Length: > 0 } stage)
        {
            _content.Children.Add(Chip(stage, CorkboardUi.InkPipelineGreen));
        }

        if (CorkboardUi.IsPhoto(card.Kind))
        {
            _photo = new Image { Stretch = Stretch.UniformToFill, MaxHeight = 180 };
            _content.Children.Add(new Border { Background = CorkboardUi.Brush(CorkboardUi.Hex("#2B2B2B")), MinHeight = 90, Child = _photo });
            _ = LoadPhotoAsync(_photo);
        }

        var title = new TextBlock
        {
            Text = DisplayTitle(card),
            FontSize = 15,
            FontWeight = FontWeights.SemiBold,
            Foreground = ink,
            TextWrapping = TextWrapping.Wrap,
            MaxLines = 3,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        AutomationProperties.SetAutomationId(title, $"CorkCardTitle{card.Id}");
        _content.Children.Add(title);

        AddBody(card, ink);

        var footer = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Opacity = 0.8 };
        if (CorkboardUi.DueText(card) is { Length: > 0 } due)
        {
            footer.Children.Add(Fact("\uE787", due, overdue ? CorkboardUi.PinRed : CorkboardUi.InkGraphite));
        }

        if (card.NoteCount > 0)
        {
            footer.Children.Add(Fact("\uE90A", card.NoteCount.ToString(), CorkboardUi.InkGraphite));
        }

        if (card.IsShared)
        {
            footer.Children.Add(Fact("\uE72D", "Shared", CorkboardUi.InkGraphite));
        }

        if (card.IsNew)
        {
            footer.Children.Add(Chip("New", CorkboardUi.InkGaltaroBlue));
        }

        if (footer.Children.Count > 0)
        {
            _content.Children.Add(footer);
        }

        var from = card.AuthorKind == CorkboardAuthorKindEnum.Me || string.IsNullOrWhiteSpace(card.AuthorName)
            ? null
            : "From " + card.AuthorName;
        if (!string.IsNullOrWhiteSpace(card.RecordCaption) || from is not null)
        {
            _content.Children.Add(new TextBlock
            {
                Text = string.Join("  ·  ", new[] { card.RecordCaption, from }.Where(s => !string.IsNullOrWhiteSpace(s))),
                FontSize = 12,
                Opacity = 0.75,
                Foreground = ink,
                TextTrimming = TextTrimming.CharacterEllipsis,
            });
        }
    }

    /// <summary>The size that follows the grip while it is dragged; the card keeps it until the drop saves it.</summary>
    public void SetLiveSize(double width, double height)
    {
        MaxWidth = CorkboardUi.MaxManualCardWidth;
        MaxHeight = CorkboardUi.MaxManualCardHeight;
        Width = width;
        Height = height;
    }

    /// <summary>A photo card develops like an instant photo: it comes up from grey the first time the board shows it.</summary>
    public void ShowUndeveloped()
    {
        if (_photo is null || !CorkboardPhotoDevelop.TakeDevelop(Card.Id))
        {
            return;
        }

        var fade = new DoubleAnimation { From = 0.1, To = 1.0, Duration = new Duration(TimeSpan.FromSeconds(2.5)) };
        Storyboard.SetTarget(fade, _photo);
        Storyboard.SetTargetProperty(fade, "Opacity");
        var story = new Storyboard();
        story.Children.Add(fade);
        story.Begin();
    }

    /// <summary>The card's title, or what it is about, or its first line of text.</summary>
    public static string DisplayTitle(CorkboardCardDto card)
    {
        if (!string.IsNullOrWhiteSpace(card.Title)) return card.Title;
        if (!string.IsNullOrWhiteSpace(card.RecordCaption)) return card.RecordCaption;
        var first = (card.Text ?? string.Empty).Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Length > 0);
        return first ?? "Note";
    }

    /// <summary>True when the card is about a record the program can open: an entity, order, event or conversation.</summary>
    public static bool HasJumpTarget(CorkboardCardDto card)
        => (card.EntityId ?? 0) > 0 || (card.EventId ?? 0) > 0 || (card.ConversationId ?? 0) > 0;

    /// <summary>The card's web address, when it is an absolute http or https one.</summary>
    public static Uri? LinkOf(CorkboardCardDto card)
        => Uri.TryCreate(card.Url, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp)
            ? uri
            : null;

    /// <summary>A support ticket card opens its ticket's conversation.</summary>
    public static bool CanOpenSupportTicket(CorkboardCardDto card)
        => card.Kind == CorkboardCardKindEnum.SupportTicket && (card.ConversationId ?? 0) > 0;

    public static bool TryOpenSupportTicket(CorkboardCardDto card)
    {
        if (!CanOpenSupportTicket(card)) return false;
        var entities = ServiceLocator.GetService<ICurrentEntityService>();
        if (entities is null) return false;
        entities.RequestOpenConversation(card.ConversationId!.Value);
        return true;
    }

    /// <summary>Opens a Knowledge Base article through the host's article opener.</summary>
    public static void OpenArticle(string key)
    {
        if (InAppLinkRouter.ArticleOpener is { } opener)
        {
            _ = opener(key, null);
        }
    }

    private void AddBody(CorkboardCardDto card, Brush ink)
    {
        if (string.IsNullOrWhiteSpace(card.Text))
        {
            return;
        }

        var lines = card.Text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        for (var i = 0; i < lines.Length; i++)
        {
            var index = i;
            if (CorkboardUi.TryParseChecklist(lines[i], out var done, out var label))
            {
                var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, Background = new SolidColorBrush(Colors.Transparent) };
                row.Children.Add(new Border
                {
                    Width = 14,
                    Height = 14,
                    BorderBrush = ink,
                    BorderThickness = new Thickness(1.2),
                    CornerRadius = new CornerRadius(2),
                    VerticalAlignment = VerticalAlignment.Center,
                    Child = done ? new FontIcon { Glyph = "\uE73E", FontSize = 10, Foreground = ink } : null,
                });
                row.Children.Add(new TextBlock
                {
                    Text = label,
                    Foreground = ink,
                    Opacity = done ? 0.6 : 1,
                    TextDecorations = done ? Windows.UI.Text.TextDecorations.Strikethrough : Windows.UI.Text.TextDecorations.None,
                    TextWrapping = TextWrapping.Wrap,
                    MaxWidth = 280,
                });
                AutomationProperties.SetAutomationId(row, $"CorkCard{card.Id}Check{index}");
                if (card.IsOwner)
                {
                    // A tick on the card saves at once; the tap goes no further, so it does not open the card.
                    row.Tapped += (_, e) =>
                    {
                        e.Handled = true;
                        ChecklistToggled?.Invoke(this, index);
                    };
                    row.PointerPressed += (_, e) => e.Handled = true;
                }

                _content.Children.Add(row);
            }
            else if (lines[i].Trim().Length > 0)
            {
                _content.Children.Add(new TextBlock
                {
                    Text = lines[i],
                    Foreground = ink,
                    TextWrapping = TextWrapping.Wrap,
                    MaxLines = 4,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                });
            }
        }
    }

    private async Task LoadPhotoAsync(Image image)
    {
        if (ServiceLocator.GetService<IGaltaroClient>() is not { } client || Card.Id <= 0)
        {
            return;
        }

        try
        {
            if (await CorkboardPhotoCache.GetAsync(client, Card.Id, false) is { } bytes
                && await Shell.Helpers.AvatarImageHelper.ToBitmapImageAsync(bytes) is { } bitmap)
            {
                image.Source = bitmap;
            }
        }
        catch (Exception)
        {
            // A photo that cannot be fetched leaves the dark frame.
        }
    }

    private static Border Chip(string text, Color color) => new()
    {
        Background = CorkboardUi.Brush(Color.FromArgb(0x26, color.R, color.G, color.B)),
        CornerRadius = new CornerRadius(8),
        Padding = new Thickness(6, 1, 6, 1),
        HorizontalAlignment = HorizontalAlignment.Left,
        Child = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeights.SemiBold, Foreground = CorkboardUi.Brush(color) },
    };

    private static StackPanel Fact(string glyph, string text, Color color)
    {
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        panel.Children.Add(new FontIcon { Glyph = glyph, FontSize = 11, Foreground = CorkboardUi.Brush(color), VerticalAlignment = VerticalAlignment.Center });
        panel.Children.Add(new TextBlock { Text = text, FontSize = 12, Foreground = CorkboardUi.Brush(color), VerticalAlignment = VerticalAlignment.Center });
        return panel;
    }
}
