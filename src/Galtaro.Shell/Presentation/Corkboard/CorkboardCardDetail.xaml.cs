using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.System;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardCardDetail : UserControl
{
	private const double CardWidth = 560;

	private readonly CorkboardControl _board;
	private readonly ICorkboardApi _api;
	private readonly IHubService? _hub;
	private readonly FontFamily _symbols = new("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf");
	private readonly FontFamily _handwriting;

	private CorkboardCardDto _card;
	private List<CorkboardNoteDto> _notes = [];
	private List<CorkboardUserDto> _sharedWith = [];
	private string _text;
	private string _baseline = string.Empty;
	private bool _applying;
	private bool _busy;
	private bool _modalOpen;
	private bool _closed;
	private bool _narrow;
	private int _refreshVersion;

	public CorkboardCardDetail(CorkboardControl board, CorkboardCardDto card)
	{
		InitializeComponent();

		_board = board;
		_api = board.Api;
		_card = card;
		_text = Normalize(card.Text);
		_hub = ServiceLocator.GetService<IHubService>();
		// Falls back to Segoe Print when the app defines no handwriting font.
		_handwriting = Application.Current.Resources.TryGetValue("CorkboardHandwritingFont", out var f) && f is FontFamily ff
			? ff
			: new FontFamily("Segoe Print");

		ApplyCard(refreshInputs: true);
		RenderNotes();
		RenderShared();

		var escape = new KeyboardAccelerator { Key = VirtualKey.Escape };
		escape.Invoked += async (_, e) =>
		{
			e.Handled = true;
			await RequestCloseAsync();
		};
		KeyboardAccelerators.Add(escape);
		KeyboardAcceleratorPlacementMode = KeyboardAcceleratorPlacementMode.Hidden;

		Loaded += OnLoaded;
		Unloaded += OnUnloaded;
		SizeChanged += (_, e) => ApplyLayout(e.NewSize);
	}

	public int CardId => _card.Id;

	public event Action<CorkboardCardDetail>? Closed;

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (_hub is not null)
		{
			// Removing first keeps one subscription even when Loaded fires more than once.
			_hub.CorkboardChanged -= OnHubChanged;
			_hub.CorkboardChanged += OnHubChanged;
		}

		// Must run before PlayLift, which reads _narrow to skip the animation on a phone.
		ApplyLayout(new Size(ActualWidth, ActualHeight));
		PlayLift();
		// Deferred until after Loaded, so the Escape accelerator has focus inside this control to
		// work from.
		DispatcherQueue.TryEnqueue(() => Focus(FocusState.Programmatic));
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		if (_hub is not null)
		{
			_hub.CorkboardChanged -= OnHubChanged;
		}
	}

	/// <summary>
	/// The overlay fades in while the card grows from half size and straightens out of its board tilt.
	/// </summary>
	private void PlayLift()
	{
		if (_narrow)
		{
			return;
		}

		var duration = new Duration(TimeSpan.FromMilliseconds(190));
		var ease = new CubicEase { EasingMode = EasingMode.EaseOut };
		var story = new Storyboard();
		var settled = CorkboardUi.Tilt(_card.Id, CorkboardUi.DueState(_card) == CorkboardDueState.Overdue);
		Track(CardTransform, "ScaleX", 0.5, 1.0);
		Track(CardTransform, "ScaleY", 0.5, 1.0);
		Track(CardTransform, "Rotation", settled, 0.0);
		Track(Backdrop, "Opacity", 0.0, 1.0);
		story.Begin();

		void Track(DependencyObject target, string property, double from, double to)
		{
			var animation = new DoubleAnimation
			{
				Duration = duration,
				EasingFunction = ease,
				From = from,
				To = to
			};
			Storyboard.SetTarget(animation, target);
			Storyboard.SetTargetProperty(animation, property);
			story.Children.Add(animation);
		}
	}

	/// <summary>Fetches the card's full detail, its notes and the people it is shared with.</summary>
	public async Task LoadAsync()
	{
		// Each call takes a new version, so a reply that arrives after a later LoadAsync has
		// started, or after the editor has closed, is dropped rather than overwriting newer data.
		var version = ++_refreshVersion;
		try
		{
			var detail = await _api.GetCardAsync(_card.Id);
			if (_closed || version != _refreshVersion)
			{
				return;
			}

			TakeDetail(detail);
		}
		catch (Exception ex)
		{
			if (!_closed)
			{
				ShowError("The card's notes could not be loaded", ex);
			}
		}
	}

	private void TakeDetail(CorkboardCardDetailDto detail)
	{
		// Read before _card is replaced, so a user with unsaved edits keeps their input boxes and
		// only the rendered parts refresh.
		var dirty = IsDirty;
		_card = detail.Card;
		_notes = detail.Notes ?? [];
		_sharedWith = detail.SharedWith ?? [];
		// The inputs are refreshed only when nothing was edited.
		ApplyCard(refreshInputs: !dirty);
		RenderNotes();
		RenderShared();
		_board.OnDetailLoaded(_card);
	}

	#region Closing

	/// <summary>Checks any unsaved edit, then closes.</summary>
	public async Task RequestCloseAsync()
	{
		if (await TryCloseAsync())
		{
			CloseNow();
		}
	}

	public void CloseNow()
	{
		if (_closed)
		{
			return;
		}

		// Set before Closed is raised, so a handler calling CloseNow again returns at once and
		// pending loads stop touching the view.
		_closed = true;
		if (_hub is not null)
		{
			_hub.CorkboardChanged -= OnHubChanged;
		}

		Closed?.Invoke(this);
	}

	private async void Backdrop_Tapped(object sender, TappedRoutedEventArgs e)
	{
		// Handled stops the tap from bubbling further up.
		e.Handled = true;
		await RequestCloseAsync();
	}

	private async void ActionBar_CancelRequested(object? sender, EventArgs e)
	{
		await RequestCloseAsync();
	}

	#endregion

	#region Layout

	/// <summary>
	/// Centred on the desktop, filling a phone. At phone width the card is the whole screen, without the
	/// cut corner or the drop shadow.
	/// </summary>
	private void ApplyLayout(Size size)
	{
		// Skips the zero size seen before the first layout pass.
		if (size.Width <= 0 || size.Height <= 0)
		{
			return;
		}

		// Narrow means under 640 pixels wide.
		var narrow = size.Width < 640;
		_narrow = narrow;
		if (narrow)
		{
			CardHost.Width = double.NaN;
			CardHost.MaxHeight = double.PositiveInfinity;
			CardHost.HorizontalAlignment = HorizontalAlignment.Stretch;
			CardHost.VerticalAlignment = VerticalAlignment.Stretch;
			CardHost.Margin = new Thickness(0);
			ContentGrid.Padding = new Thickness(14, 20, 14, 10);
		}
		else
		{
			// A 600-pixel window gives min(560, 552) = 552; MaxHeight on a 400-pixel window is
			// max(380, 356) = 380.
			CardHost.Width = Math.Min(CardWidth, size.Width - 48);
			CardHost.MaxHeight = Math.Max(380, size.Height - 44);
			CardHost.HorizontalAlignment = HorizontalAlignment.Center;
			CardHost.VerticalAlignment = VerticalAlignment.Center;
			CardHost.Margin = new Thickness(0);
			ContentGrid.Padding = new Thickness(24, 22, 24, 14);
		}

		// On a phone the card's own colour fills the host; on the desktop the paper shape draws it.
		CardHost.Background = narrow ? CorkboardUi.Brush(CorkboardUi.CardColor(_card)) : null;
		var handwriting = narrow ? Visibility.Collapsed : Visibility.Visible;
		SendLabel.Visibility = handwriting;
		ShareLabel.Visibility = handwriting;
		DoneLabel.Visibility = handwriting;

		// ActualWidth may still be the old size here; CardHost_SizeChanged redraws once the new
		// size is known.
		UpdatePaper(CardHost.ActualWidth, CardHost.ActualHeight);
	}

	/// <summary>Sizes the paper's cut corner and shadow once the control's own size is known.</summary>
	private void CardHost_SizeChanged(object sender, SizeChangedEventArgs e)
	{
		UpdatePaper(e.NewSize.Width, e.NewSize.Height);
	}

	/// <summary>
	/// Draws the paper outline with its cut corner, the drop shadow and the fold over the cut corner.
	/// </summary>
	/// <param name="w">The card's actual width.</param>
	/// <param name="h">The card's actual height.</param>
	private void UpdatePaper(double w, double h)
	{
		if (w <= 0 || h <= 0)
		{
			return;
		}

		var cut = _narrow ? 0.0 : 30.0;
		// The shadow's corner is cut at 12 pixels against the paper's 30, and it sits offset by 9
		// across and 12 down.
		var shadowCut = _narrow ? 0.0 : 30.0 * 0.4;

		PaperShape.Points = Outline(0, 0, w, h, cut);
		ShadowShape.Points = Outline(_narrow ? 0 : 9, _narrow ? 0 : 12, w, h, shadowCut);
		ShadowShape.Visibility = _narrow ? Visibility.Collapsed : Visibility.Visible;
		// With cut 30 the fold is the triangle (w-30, h), (w, h-30), (w-25.8, h-25.8); on a phone
		// all three points meet at the corner.
		FoldShape.Points =
		[
			new Point(w - cut, h),
			new Point(w, h - cut),
			new Point(w - (cut * 0.86), h - (cut * 0.86))
		];
	}

	/// <summary>A rectangle, optionally cut away across the bottom-right corner.</summary>
	private static PointCollection Outline(double x, double y, double w, double h, double cut)
	{
		return
		[
			new Point(x, y),
			new Point(x + w, y),
			new Point(x + w, y + h - cut),
			new Point(x + w - cut, y + h),
			new Point(x, y + h)
		];
	}

	#endregion

	#region Card content

	private SolidColorBrush Ink => CorkboardUi.Brush(CorkboardUi.InkColor(_card.AuthorKind));

	private void ShowPhoto()
	{
		var photo = _card.Kind == CorkboardCardKindEnum.Photo;
		PhotoFrame.Visibility = photo ? Visibility.Visible : Visibility.Collapsed;
		TitleBox.PlaceholderText = photo ? "Write a caption" : "Title";
		if (photo)
		{
			// A caption on a photo is written where somebody's hand would write one: in blue, under the photo.
			PlaceCaptionUnderPhoto();
		}

		// The photo is fetched at most once per editor, however often ApplyCard calls this.
		if (!photo || _photoRequested)
		{
			return;
		}

		_photoRequested = true;
		_ = LoadPhotoAsync();
	}

	private bool _photoRequested;

	/// <summary>Moves the caption line to just below the photo, in blue and tilted.</summary>
	private void PlaceCaptionUnderPhoto()
	{
		var ink = CorkboardUi.Brush(CorkboardUi.BallpointBlue);
		InkTextBox(TitleBox, ink);
		TitleBox.TextAlignment = TextAlignment.Center;
		TitleBox.RenderTransformOrigin = new Point(0.5, 0.5);
		TitleBox.RenderTransform = new RotateTransform { Angle = CorkboardUi.CaptionTilt(_card.Id) };
		TitleBox.FontWeight = FontWeights.Normal;

		// Nothing moves if the caption already sits in the photo's panel, so repeated calls never
		// insert it twice.
		if (PhotoFrame.Parent is not Panel content || TitleBox.Parent == content)
		{
			return;
		}

		(TitleBox.Parent as Panel)?.Children.Remove(TitleBox);
		content.Children.Insert(content.Children.IndexOf(PhotoFrame) + 1, TitleBox);
	}

	private async Task LoadPhotoAsync()
	{
		if (ServiceLocator.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>() is not { } client)
		{
			return;
		}

		// The full photo first, then the thumbnail.
		foreach (var thumbnail in new[] { false, true })
		{
			var bytes = await CorkboardPhotoCache.GetAsync(client, _card.Id, thumbnail);
			// The editor may have closed while the bytes were loading.
			if (bytes is not null && !_closed)
			{
				if (await Shell.Helpers.AvatarImageHelper.ToBitmapImageAsync(bytes) is { } bitmap)
				{
					PhotoImage.Source = bitmap;
				}
			}
		}
	}

	private static void InkTextBox(TextBox box, Brush ink)
	{
		box.Foreground = ink;
		// Overriding the state resources keeps the ink colour when the box is hovered, focused or
		// disabled.
		box.Resources["TextControlForeground"] = ink;
		box.Resources["TextControlForegroundPointerOver"] = ink;
		box.Resources["TextControlForegroundFocused"] = ink;
		box.Resources["TextControlForegroundDisabled"] = ink;
	}

	public void TakeCard(CorkboardCardDto card)
	{
		// Updates for another card are ignored.
		if (_closed || card.Id != _card.Id)
		{
			return;
		}

		// Somebody taking the card down, or reopening it, makes this editor a view of something that is not
		// there any more: better to close it than to offer Save on it.
		if ((card.DoneTime is not null) != (_card.DoneTime is not null))
		{
			CloseNow();
			return;
		}

		_card = card;
		ApplyCard(refreshInputs: false);
	}

	private void RenderShared()
	{
		var names = _sharedWith.Select(u => u.Name).Where(n => !string.IsNullOrWhiteSpace(n)).ToList();
		SharedRow.Visibility = names.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
		SharedText.Text = names.Count > 0 ? "Shared with " + string.Join(", ", names) : string.Empty;
	}

	private static string Normalize(string? text)
	{
		// "\r\n" is replaced first so it becomes one newline, not two: "a\r\nb\rc" becomes
		// "a\nb\nc".
		return (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
	}

	/// <summary>The note you only read: the card's text in handwriting, each checklist line still a real tick box.</summary>
	private void RenderBody()
	{
		BodyView.Children.Clear();
		var ink = Ink;
		if (string.IsNullOrWhiteSpace(_text))
		{
			BodyView.Children.Add(new TextBlock
			{
				Text = _card.IsOwner ? "Click to write on the card" : "Nothing written on this card.",
				FontFamily = _handwriting,
				FontSize = 24,
				Foreground = ink,
				Opacity = 0.45
			});
			return;
		}

		var lines = _text.Split('\n');
		var paragraph = new List<string>();
		void FlushParagraph()
		{
			if (paragraph.Count == 0)
			{
				return;
			}

			// Trailing blank lines are dropped, and a paragraph of only whitespace adds nothing.
			var joined = string.Join("\n", paragraph).TrimEnd('\n');
			paragraph.Clear();
			if (joined.Trim().Length == 0)
			{
				return;
			}

			BodyView.Children.Add(new TextBlock
			{
				Text = joined,
				FontFamily = _handwriting,
				FontSize = 24,
				Foreground = ink,
				TextWrapping = TextWrapping.Wrap,
				IsTextSelectionEnabled = false
			});
		}

		for (var i = 0; i < lines.Length; i++)
		{
			if (!CorkboardUi.TryParseChecklist(lines[i], out var done, out var text))
			{
				paragraph.Add(lines[i]);
				continue;
			}

			FlushParagraph();
			// The row gets its index into the split lines, so it maps back to its own line of
			// _text.
			BodyView.Children.Add(BuildChecklistRow(i, done, text, ink));
		}

		FlushParagraph();
	}

	#endregion
}
