using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
  private void UpdateSurfaceSize()
  {
    if (_isNarrow)
    {
      return;
    }

    // The bounds the cards' own placement says the surface needs...
    var width = Math.Max(0, BoardScroller.ActualWidth - 2);
    var height = Math.Max(0, BoardScroller.ActualHeight - 2);
    foreach (var view in _views.Values)
    {
      // A card not yet measured counts as 344 wide, or its set Width, and 310 tall; the 60 leaves
      // room past the lowest, rightmost card to drop another beyond it. A card at X 900 with width
      // 344 asks for 1304.
      var right = Canvas.GetLeft(view) + (view.ActualWidth > 0 ? view.ActualWidth : double.IsNaN(view.Width) ? 344 : view.Width) + 60;
      var bottom = Canvas.GetTop(view) + (view.ActualHeight > 0 ? view.ActualHeight : 310) + 60;
      width = Math.Max(width, right);
      height = Math.Max(height, bottom);
    }

    // A half-pixel tolerance keeps rounding noise from resetting the size on every pass; NaN means
    // no size has been set yet, so it is always written the first time.
    if (Math.Abs(BoardSurface.Width - width) > 0.5 || double.IsNaN(BoardSurface.Width))
    {
      BoardSurface.Width = width;
    }

    if (Math.Abs(BoardSurface.Height - height) > 0.5 || double.IsNaN(BoardSurface.Height))
    {
      BoardSurface.Height = height;
    }

    EnsureTiles(width, height);
  }

  /// <summary>Waits for the cork tile to become available, then re-tiles the surface.</summary>
  private async Task WaitForCorkAsync()
  {
    // A null result leaves _waitingForCork set, so no later size change starts another wait.
    if (await CorkTexture.TileAsync() is null) return;
    _waitingForCork = false;
    UpdateSurfaceSize();
  }

  /// <summary>Adds cork tiles until they cover the given size, so the tiled cork always fills the surface.</summary>
  private void EnsureTiles(double width, double height)
  {
    var tile = CorkTexture.Tile;
    if (tile is null)
    {
      // The flag keeps repeated layout passes from starting a second wait while the first is still
      // pending.
      if (!_waitingForCork)
      {
        _waitingForCork = true;
        _ = WaitForCorkAsync();
      }

      return;
    }

    // Tiles are 256 square, so a 1304 by 700 surface needs 6 columns and 3 rows.
    var targetColumns = (int)Math.Ceiling(width / 256.0);
    var targetRows = (int)Math.Ceiling(height / 256.0);
    if (targetColumns <= _tileColumns && targetRows <= _tileRows)
    {
      // Only ever grows: a shrinking surface keeps its extra tiles.
      return;
    }

    var columns = Math.Max(targetColumns, _tileColumns);
    var rows = Math.Max(targetRows, _tileRows);
    for (var row = 0; row < rows; row++)
    {
      for (var column = 0; column < columns; column++)
      {
        // Only cells outside the old grid are new; the old grid is everything below both _tileRows
        // and _tileColumns.
        if (row >= _tileRows || column >= _tileColumns)
        {
          // Only the new edge is added — the interior tiles already in place stay where they are.
          TileCanvas.Children.Add(new Image
          {
            Source = tile,
            Width = 256,
            Height = 256,
            Stretch = global::Microsoft.UI.Xaml.Media.Stretch.Fill,
          });
          Canvas.SetLeft(TileCanvas.Children[^1], column * 256);
          Canvas.SetTop(TileCanvas.Children[^1], row * 256);
        }
      }
    }

    _tileColumns = columns;
    _tileRows = rows;
  }

  private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
  {
    if (_hasLoaded) Render();
  }

  private void DueThisWeekToggle_Click(object sender, RoutedEventArgs e)
  {
    if (_hasLoaded) Render();
  }

  // ----- New note -------------------------------------------------------------------------------------------------------
  private async void NewNote_Click(object sender, RoutedEventArgs e)
  {
    if (_dialogOpen || XamlRoot is null) return;
    _dialogOpen = true;
    try
    {
      // Pending layout edits are saved first, so the new note is not added on top of unsaved positions. The offset
      // keeps a second or third note from landing exactly on the first.
      await FlushLayoutAsync();
      // The step repeats every six cards: with 8 cards on the board the offset is 2 * 22 = 44.
      var offset = (_board.Cards.Count % 6) * 22;
      var x = (int)BoardScroller.HorizontalOffset + 40 + offset;
      var y = (int)BoardScroller.VerticalOffset + 40 + offset;
      // The tab it is added to.
      var tab = _tab > 0 ? _tab : 0;
      var result = await CorkboardNoteDialog.ShowNewAsync(XamlRoot, Api, tab, x, y);
      if (result is null) return;

      // A note sent to someone else goes to them, not onto this board, so only the undo offer and
      // the badge change here.
      if (result.SentTo is { } recipient)
      {
        OfferUndoSend(result.Card, recipient);
        RefreshBadge();
        return;
      }

      _board.Cards.Add(result.Card);
      if (result.Problem is { } refused)
      {
        ErrorBar.Message = refused;
        ErrorBar.IsOpen = true;
      }

      // With _tab at -1 the new note would have no tab to appear on, so the board moves to tab 0.
      if (_tab == -1)
      {
        _tab = 0;
      }

      if (!MatchesFilter(result.Card))
      {
        // Clear the filters so the new note shows instead of leaving an empty board to look broken.
        SearchBox.Text = string.Empty;
        DueThisWeekToggle.IsChecked = false;
      }

      BuildTabs();
      Render();
    }
    catch (Exception ex)
    {
      ShowError("The note could not be added", ex);
    }
    finally
    {
      _dialogOpen = false;
    }
  }

  private void AutoArrange_Click(object sender, RoutedEventArgs e)
  {
    if (_isNarrow || _views.Count == 0) return;

    // Where each card starts, by id — taken before anything moves, for the undo.
    var before = SnapshotPlacement();

    // Cards in reading order: by row band, then left to right.
    var arranged = _views.Values.OrderBy(v => Math.Round(Canvas.GetTop(v) / 120)).ThenBy(v => Canvas.GetLeft(v)).ToList();
    static double WidthOf(CorkboardCardView v) => v.ActualWidth > 0 ? v.ActualWidth : v.Width;
    static double HeightOf(CorkboardCardView v) => v.ActualHeight > 0 ? v.ActualHeight : 150;
    // Every column is as wide as the widest card, so no card spills into its neighbour.
    var lane = arranged.Max(v => WidthOf(v));

    // Wide enough for one column of the widest card, so nothing overlaps — in a narrow window this comes out one column wide
    // and the board grows downwards instead.
    var available = Math.Max(lane, BoardScroller.ActualWidth - ArrangeMargin * 2);
    // Each column after the first costs lane + gap, so the gap is added to the space too. With
    // available 1000, lane 344 and gap 16 this gives (1016 / 360) = 2 columns.
    var columns = Math.Max(1, (int)((available + ArrangeGap) / (lane + ArrangeGap)));

    // How tall each column already is, so the next card goes on the shortest one — masonry, the way a noticeboard balances.
    var bottoms = Enumerable.Repeat(ArrangeMargin, columns).ToArray();
    foreach (var view in arranged)
    {
      // On a tie the leftmost shortest column wins, since IndexOf returns the first match.
      var column = Array.IndexOf(bottoms, bottoms.Min());
      var left = ArrangeMargin + column * (lane + ArrangeGap);
      var top = bottoms[column];
      bottoms[column] += HeightOf(view) + ArrangeGap;

      Canvas.SetLeft(view, left);
      Canvas.SetTop(view, top);
      view.Card.X = (int)Math.Round(left);
      view.Card.Y = (int)Math.Round(top);
      MarkLayoutDirty(view.Card);
    }

    // The arrangement starts at the top-left, so the view scrolls back there to show it.
    BoardScroller.ChangeView(0, 0, null, disableAnimation: true);
    UpdateSurfaceSize();
    // The snapshot was taken before any card moved, so undo can put every card back.
    AfterAutoArrange(before);
  }

  private void BuildLegend()
  {
    StackPanel Section(string title)
    {
      var panel = new StackPanel { Spacing = 4 };
      panel.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.SemiBold });
      LegendPanel.Children.Add(panel);
      return panel;
    }

    // A swatch and its meaning on one line.
    StackPanel Row(UIElement swatch, string text)
    {
      var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
      row.Children.Add(swatch);
      row.Children.Add(new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center });
      return row;
    }

    // A paper sample, a pin sample and an ink sample, in the same colours the notes themselves are drawn with, so the key
    // matches what is on the board rather than restating it.
    Border Paper(Windows.UI.Color color) => new()
    {
      Width = 16,
      Height = 16,
      Background = CorkboardUi.Brush(color),
      BorderBrush = CorkboardUi.Brush(CorkboardUi.Darken(color, 0.25)),
      BorderThickness = new(1),
      VerticalAlignment = VerticalAlignment.Center,
    };

    Ellipse Pin(Windows.UI.Color color) => new()
    {
      Width = 14,
      Height = 14,
      Margin = new(1, 0, 1, 0),
      Fill = CorkboardUi.Brush(color),
      Stroke = CorkboardUi.Brush(CorkboardUi.Darken(color, 0.30)),
      StrokeThickness = 1,
      VerticalAlignment = VerticalAlignment.Center,
    };

    Border Ink(Windows.UI.Color color) => new()
    {
      Width = 16,
      Height = 4,
      CornerRadius = new(2),
      Background = CorkboardUi.Brush(color),
      VerticalAlignment = VerticalAlignment.Center,
    };

    LegendPanel.Children.Clear();

    var kind = Section("Card: what it is about");
    kind.Children.Add(Row(Paper(CorkboardUi.NoteYellow), "A plain note"));
    kind.Children.Add(Row(Paper(CorkboardUi.EntityOrange), "A customer or contact"));
    kind.Children.Add(Row(Paper(CorkboardUi.OrderGreen), "An order"));
    kind.Children.Add(Row(Paper(CorkboardUi.EventBlue), "An event"));
    kind.Children.Add(Row(Paper(CorkboardUi.MessageLavender), "A text or email conversation"));
    kind.Children.Add(Row(Paper(CorkboardUi.IndexCardWhite), "The joke of the day"));

    var due = Section("Pin: when it is due");
    due.Children.Add(Row(Pin(CorkboardUi.PinRed), "Overdue"));
    due.Children.Add(Row(Pin(CorkboardUi.PinAmber), "Due within 2 days"));
    due.Children.Add(Row(Pin(CorkboardUi.PinGreen), "Done"));
    due.Children.Add(Row(Pin(CorkboardUi.PinSilver), "No date, or due later"));

    var who = Section("Ink: who wrote it");
    who.Children.Add(Row(Ink(CorkboardUi.InkGraphite), "You"));
    who.Children.Add(Row(Ink(CorkboardUi.InkBlue), "Someone else"));
    who.Children.Add(Row(Ink(CorkboardUi.InkPipelineGreen), "A pipeline"));
    who.Children.Add(Row(Ink(CorkboardUi.InkGaltaroBlue), "Galtaro"));
  }

  // ----- Dragging cards between tabs ------------------------------------------------------------------------------------
  // Dropping a card on a tab moves it to that tab. The drag is driven off pointer events, the same way the resize grip is.

  /// <summary>Abandons any gesture in flight, so a card is not left detached from the pointer.</summary>
  private void ResetPointerState()
  {
    _pressView = null;
    _resizeView = null;
    _dragging = false;
    _resized = false;
    HighlightDropTab(null);
    _clipTimer?.Stop();
    _clipCandidate = null;
    _clipArmed = false;
  }

  /// <summary>Records the press and takes the pointer, without moving anything yet — the offset while dragging is measured from
  /// here, so the card does not jump to be centred under the finger the moment it is grabbed.</summary>
  private void Card_PointerPressed(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not CorkboardCardView card) return;

    var point = e.GetCurrentPoint(this);
    // A right press is left unhandled and captures nothing, so the card's context menu still
    // opens.
    if (point.Properties.IsRightButtonPressed) return;  // the menu is the card's own

    _pressView = card;
    _pressPoint = point.Position;
    _pressLeft = Canvas.GetLeft(card);
    _pressTop = Canvas.GetTop(card);
    _dragging = false;

    SelectCard(card);
    card.CapturePointer(e.Pointer);
    e.Handled = true;
  }

  private void Card_PointerMoved(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not CorkboardCardView card || card != _pressView) return;

    // A viewer may select and read, not arrange.
    if (IsViewingOther) return;

    var position = e.GetCurrentPoint(this).Position;
    var dx = position.X - _pressPoint.X;
    var dy = position.Y - _pressPoint.Y;
    if (!_dragging)
    {
      // Movement under 5 pixels on both axes still counts as a click, so a slightly shaky tap
      // opens the card instead of nudging it.
      if (Math.Abs(dx) < CorkboardUi.DragThreshold && Math.Abs(dy) < CorkboardUi.DragThreshold) return;

      _dragging = true;
      // One below int.MaxValue keeps the dragged card above the rest of the board while it moves.
      Canvas.SetZIndex(card, int.MaxValue - 1);
      card.Opacity = 0.93;
    }

    // Clamped at 0 so a card cannot be dragged off the top or left edge of the surface.
    Canvas.SetLeft(card, Math.Max(0, _pressLeft + dx));
    Canvas.SetTop(card, Math.Max(0, _pressTop + dy));

    var over = TabAt(position);
    HighlightDropTab(over);

    // No tab under the pointer, so the card is staying on this board and may clip onto another card; over a tab it never clips.
    if (over is null)
    {
      TrackClipTarget(card, position);
    }
    else
    {
      ClearClipTarget();
    }

    e.Handled = true;
  }

  private async void Card_PointerReleased(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not CorkboardCardView card || card != _pressView) return;

    var position = e.GetCurrentPoint(this).Position;
    // The state is read and cleared before any await, so a new press during the awaits below
    // starts from a clean slate.
    var wasDrag = _dragging;
    _pressView = null;
    _dragging = false;

    card.ReleasePointerCapture(e.Pointer);
    e.Handled = true;

    if (!wasDrag)
    {
      // A press the pointer did not move is a click: it opens the card's pile if it has one, otherwise the card itself.
      if (OpenPileOnClick(card.Card)) return;

      await OpenCardAsync(card.Card);
      return;
    }

    // The drag's lowered opacity is undone before any outcome, whichever path returns below.
    card.Opacity = RestingOpacity(card.Card);

    var overTab = TabAt(position);
    HighlightDropTab(null);

    var dto = card.Card;
    // The tab under the pointer wins: the card is put back where it was pressed and moved to that tab.
    if (overTab is { } dropTab && dropTab != _tab)
    {
      ClearClipTarget();
      Canvas.SetLeft(card, _pressLeft);
      Canvas.SetTop(card, _pressTop);
      await MoveToTabAsync(dto, dropTab);
      return;
    }

    // A drop that clips onto another card is handled there, and this card's position is not saved.
    if (DropOnCard(card, position)) return;

    dto.X = (int)Math.Round(Canvas.GetLeft(card));
    dto.Y = (int)Math.Round(Canvas.GetTop(card));
    dto.ZOrder = NextZOrder();
    Canvas.SetZIndex(card, dto.ZOrder);
    MarkLayoutDirty(dto);
    // The move is reported as the distance from where the press began.
    AfterFreeDrop(dto, dto.X - _pressLeft, dto.Y - _pressTop);
    UpdateSurfaceSize();
  }

  /// <summary>Steps the dragged card back to where it was pressed without saving, if the drag is interrupted.</summary>
  private void Card_PointerCanceled(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not CorkboardCardView card || card != _pressView) return;

    if (_dragging)
    {
      Canvas.SetLeft(card, _pressLeft);
      Canvas.SetTop(card, _pressTop);
      // The saved ZOrder is restored, undoing the raise made when the drag started.
      Canvas.SetZIndex(card, card.Card.ZOrder);
      card.Opacity = RestingOpacity(card.Card);
    }

    _pressView = null;
    _dragging = false;
    HighlightDropTab(null);
    ClearClipTarget();
  }

  /// <summary>Tap opens the card.</summary>
  private async void Card_Tapped(object sender, TappedRoutedEventArgs e)
  {
    if (sender is not CorkboardCardView card) return;

    // Buttons on the card bubble a tap up to it — ignore those, or pressing one opens the card in the same click.
    for (DependencyObject? o = e.OriginalSource as DependencyObject; o != null && o != card; o = VisualTreeHelper.GetParent(o))
    {
      // Walking up from the tapped element stops at the card, so only buttons inside this card
      // count.
      if (o is ButtonBase) return;
    }

    e.Handled = true;
    await OpenCardAsync(card.Card);
  }

  /// <summary>Hit-tests where the pointer is rather than what the dragged card covers — a card dropped half off a tab should
  /// not count as on it.</summary>
  private int? TabAt(Point position)
  {
    foreach (var (key, button) in _tabButtons)
    {
      // A tab not yet laid out has no size and cannot be hit.
      if (button.ActualWidth <= 0) continue;
      var bounds = button.TransformToVisual(this).TransformBounds(new(0, 0, button.ActualWidth, button.ActualHeight));
      if (bounds.Contains(position)) return key;
    }

    return null;
  }

  // ----- Drag styling ---------------------------------------------------------------------------------------------------
  private void HighlightDropTab(int? key)
  {
    if (_dropTab == key) return;

    if (_dropTab is { } previous && _tabButtons.TryGetValue(previous, out var previousButton))
    {
      previousButton.Background = new SolidColorBrush(Colors.Transparent);
    }

    _dropTab = key;
    // The current tab is never highlighted, since dropping there does not move the card.
    if (key is { } current && current != _tab && _tabButtons.TryGetValue(current, out var button))
    {
      button.Background = new SolidColorBrush(CorkboardUi.InkGaltaroBlue) { Opacity = 0.25 };
    }
  }

  // ----- Resizing a note ------------------------------------------------------------------------------------------------
  // The corner grip is pointer driven like the rest of the corkboard's dragging. The card holds its top-left corner still and
  // only its size moves; the new size is saved with the rest of the layout.

  /// <summary>One above the highest z-order already on the board, which puts a moved card on top of everything else.</summary>
  private int NextZOrder() =>
    _board.Cards.Count > 0 ? _board.Cards.Max(c => c.ZOrder) + 1 : 1;

  private void Grip_PointerPressed(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not FrameworkElement grip || grip.Tag is not CorkboardCardView card || IsViewingOther) return;

    _resizeView = card;
    _resized = false;
    _pressPoint = e.GetCurrentPoint(this).Position;
    _resizeStartWidth = card.ActualWidth;
    _resizeStartHeight = card.ActualHeight;

    grip.CapturePointer(e.Pointer);
    e.Handled = true;
  }

  private void Grip_PointerMoved(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not FrameworkElement grip || grip.Tag is not CorkboardCardView card || card != _resizeView) return;

    var position = e.GetCurrentPoint(this).Position;
    var dx = position.X - _pressPoint.X;
    var dy = position.Y - _pressPoint.Y;
    // A 2-pixel dead zone before the first resize; once resizing has begun, every move follows the
    // cursor.
    if (!_resized && Math.Abs(dx) < 2 && Math.Abs(dy) < 2) return;

    _resized = true;
    // Live size follows the cursor, within the card's minimum and maximum.
    card.SetLiveSize(
      Math.Clamp(_resizeStartWidth + dx, 172, 460),
      Math.Clamp(_resizeStartHeight + dy, 150, 560));
    e.Handled = true;
  }

  private void Grip_PointerReleased(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not FrameworkElement grip || grip.Tag is not CorkboardCardView card || card != _resizeView) return;

    grip.ReleasePointerCapture(e.Pointer);
    var wasResize = _resized;
    _resizeView = null;
    _resized = false;
    e.Handled = true;

    if (!wasResize) return;

    // The card's Width and Height hold the live size set while dragging; they are rounded to whole
    // pixels before saving.
    card.Card.Width = (int)Math.Round(card.Width);
    card.Card.Height = (int)Math.Round(card.Height);
    card.Refresh();
    MarkLayoutDirty(card.Card);
    UpdateSurfaceSize();
  }

  /// <summary>Lets go without saving, so an interrupted resize does not leave a half-dragged size behind.</summary>
  private void Grip_PointerCanceled(object sender, PointerRoutedEventArgs e)
  {
    if (sender is not FrameworkElement grip || grip.Tag is not CorkboardCardView card || card != _resizeView) return;

    _resizeView = null;
    _resized = false;
    // Refresh redraws the card from its saved Card values, which the cancelled resize never
    // changed.
    card.Refresh();
  }

  // ----- Whether jokes are shown ----------------------------------------------------------------------------------------
  private void UpdateJokesToggle()
  {
    // The toggle only appears where jokes are available; the flag keeps setting it from saving back.
    _settingJokesToggle = true;
    JokesToggle.Visibility = _board.JokesAvailable ? Visibility.Visible : Visibility.Collapsed;
    // Setting IsChecked raises the changed event; JokesToggle_Changed sees the flag and skips
    // saving.
    JokesToggle.IsChecked = _board.ShowJokes;
    _settingJokesToggle = false;
    UpdatePetToggle();
  }

  private async void JokesToggle_Changed(object sender, RoutedEventArgs e)
  {
    if (_settingJokesToggle || !_hasLoaded) return;
    await SetShowJokesAsync(JokesToggle.IsChecked == true);
  }

  /// <summary>Shows or hides the joke card — used by the toggle.</summary>
  private async Task SetShowJokesAsync(bool show)
  {
    try
    {
      // Send the whole layout so the toggle never saves a board over edits that were not saved first.
      await FlushLayoutAsync();
      await Api.SetPreferencesAsync(new() { ShowJokes = show });
      await ReloadAsync();
    }
    catch (Exception ex)
    {
      // On failure the toggle is reset from the board's own flag, so it does not show a setting
      // that was never saved.
      UpdateJokesToggle();
      ShowError(show ? "Jokes could not be turned back on" : "Jokes could not be hidden", ex);
    }
  }
}
