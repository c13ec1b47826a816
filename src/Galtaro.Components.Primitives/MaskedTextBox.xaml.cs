using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Primitives;

/// <summary>
/// <see cref="TextBox"/> wrapper that applies a Windows Forms <c>MaskedTextBox</c>-style mask
/// after each edit. The inner box shows the full mask template with a placeholder for each
/// unfilled slot; the consumer-facing <see cref="Text"/> holds the canonical formatted value:
/// slots filled in order, literals shown verbatim, ending after the last filled slot.
/// </summary>
public sealed partial class MaskedTextBox : UserControl
{
	private const char Placeholder = '_';

	public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
		"Text",
		typeof(string),
		typeof(MaskedTextBox),
		new PropertyMetadata(string.Empty, OnTextProperty));

	public static readonly DependencyProperty MaskProperty = DependencyProperty.Register(
		"Mask",
		typeof(string),
		typeof(MaskedTextBox),
		new PropertyMetadata(null, OnMaskChanged));

	public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
		"Header",
		typeof(object),
		typeof(MaskedTextBox),
		new PropertyMetadata(null));

	public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(
		"PlaceholderText",
		typeof(string),
		typeof(MaskedTextBox),
		new PropertyMetadata(string.Empty));

	public static readonly DependencyProperty CharacterCasingProperty = DependencyProperty.Register(
		"CharacterCasing",
		typeof(CharacterCasing),
		typeof(MaskedTextBox),
		new PropertyMetadata(CharacterCasing.Normal, OnMaskChanged));

	/// <summary>
	/// This flag is set while the control writes PART_Box itself, so the resulting text events
	/// don't re-run the mask logic.
	/// </summary>
	private bool _suppress;
	/// <summary>
	/// This holds the template last shown in the box. OnTextChanged uses it to tell a deletion from
	/// an insertion.
	/// </summary>
	private string _prevText = string.Empty;

	public MaskedTextBox()
	{
		this.InitializeComponent();
	}

	public string Text
	{
		get => (string)GetValue(TextProperty);
		set => SetValue(TextProperty, value);
	}

	public string? Mask
	{
		get => (string?)GetValue(MaskProperty);
		set => SetValue(MaskProperty, value);
	}

	public object? Header
	{
		get => GetValue(HeaderProperty);
		set => SetValue(HeaderProperty, value);
	}

	public string PlaceholderText
	{
		get => (string)GetValue(PlaceholderTextProperty);
		set => SetValue(PlaceholderTextProperty, value);
	}

	public CharacterCasing CharacterCasing
	{
		get => (CharacterCasing)GetValue(CharacterCasingProperty);
		set => SetValue(CharacterCasingProperty, value);
	}

	private bool HasMask => InputMask.HasMask(this.Mask);

	/// <summary>Slots-only form of <paramref name="text"/>, cased per <see cref="CharacterCasing"/> — the unit every internal comparison works in (raw value, previous box content, and the box's own editable text while it's displaying a template).</summary>
	private string Slots(string? text)
	{
		var slots = InputMask.ExtractSlots(text, this.Mask);
		// Casing is applied after extraction, so it never affects which characters fit a slot.
		// Letters and digits keep their kind under upper or lower casing.
		return this.CharacterCasing switch
		{
			CharacterCasing.Upper => slots.ToUpperInvariant(),
			CharacterCasing.Lower => slots.ToLowerInvariant(),
			_ => slots,
		};
	}

	private static void OnTextProperty(DependencyObject? d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not MaskedTextBox box || box._suppress)
		{
			return;
		}

		// External set (code-behind or binding) — normalize into the canonical display form.
		box.SyncFromValue();
	}

	private static void OnMaskChanged(DependencyObject? d, DependencyPropertyChangedEventArgs e)
	{
		if (d is MaskedTextBox box)
		{
			// A Mask or CharacterCasing change re-derives the display and Text from the current
			// Text, so existing input is reshaped or truncated to fit the new mask.
			box.SyncFromValue();
		}
	}

	private void SyncFromValue()
	{
		if (!this.HasMask)
		{
			SetInnerText(Text ?? string.Empty, caretToFirstSlot: false);
			return;
		}

		var slots = Slots(Text);
		RenderTemplate(slots);
		var canonical = InputMask.Format(slots, this.Mask);
		// This write re-enters OnTextProperty, and SyncFromValue runs again. The second pass finds
		// canonical equal to Text and stops, so the comparison prevents endless recursion.
		if (canonical != Text)
		{
			Text = canonical;
		}
	}

	/// <summary>
	/// Cancels an edit that lengthens the text without adding a filled slot — a character that
	/// fits no slot, or any further input once every slot is filled.
	/// </summary>
	private void OnBeforeTextChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
	{
		if (_suppress || !this.HasMask)
		{
			return;
		}

		var oldText = sender.Text ?? string.Empty;
		var newText = args.NewText ?? string.Empty;
		// Deletions and same-length replacements always pass through; OnTextChanged reconciles
		// them afterwards.
		if (newText.Length <= oldText.Length)
		{
			return;
		}

		var oldSlots = InputMask.ExtractSlots(oldText, this.Mask);
		// This compares unmasked slot counts, so typing into a template full of "_" is allowed
		// only when the new text yields an extra slot.
		if (InputMask.ExtractSlots(newText, this.Mask).Length <= oldSlots.Length)
		{
			args.Cancel = true;
		}
	}

	private void OnTextChanged(object sender, TextChangedEventArgs e)
	{
		if (_suppress)
		{
			return;
		}

		if (!this.HasMask)
		{
			// With no mask, the box content is mirrored verbatim into Text.
			_suppress = true;
			try
			{
				Text = PART_Box.Text;
			}
			finally
			{
				_suppress = false;
			}
			_prevText = PART_Box.Text;
			return;
		}

		var inner = PART_Box.Text ?? string.Empty;
		var slots = Slots(inner);

		// A deletion that removed only a literal or a placeholder leaves the slot count
		// unchanged; treat it as removing the last filled slot.
		if (inner.Length < _prevText.Length)
		{
			var prevSlots = InputMask.ExtractSlots(_prevText, this.Mask);
			// Example: backspacing the ")" in "(55_) ___" gives a shorter text but the same slots,
			// "55", so the "5" before it is removed instead.
			if (slots.Length == prevSlots.Length && slots.Length > 0)
			{
				slots = slots.Substring(0, slots.Length - 1);
			}
		}

		RenderTemplate(slots);
		// Setting Text here is not suppressed, so OnTextProperty's SyncFromValue runs again. It
		// re-renders the same template and leaves Text unchanged.
		Text = InputMask.Format(slots, this.Mask);
	}

	private void OnLostFocus(object sender, RoutedEventArgs e)
	{
		if (!this.HasMask)
		{
			return;
		}

		var slots = Slots(PART_Box.Text);
		RenderTemplate(slots);
		Text = InputMask.Format(slots, this.Mask);
	}

	/// <summary>Displays every literal and a placeholder for each unfilled slot, so an empty field shows the full mask shape, and puts the caret on the first unfilled slot.</summary>
	private void RenderTemplate(string slots)
	{
		var template = InputMask.FormatTemplate(slots, this.Mask, Placeholder);
		SetInnerText(template, caretToFirstSlot: true);
	}

	private void SetInnerText(string value, bool caretToFirstSlot)
	{
		_suppress = true;
		try
		{
			if (PART_Box.Text != value)
			{
				PART_Box.Text = value;
			}

			// When no placeholder is left, because the mask is full or there is no mask, the caret
			// goes to the end.
			var caret = caretToFirstSlot ? value.IndexOf(Placeholder) : -1;
			if (caret < 0)
			{
				caret = value.Length;
			}
			PART_Box.SelectionStart = caret;
			PART_Box.SelectionLength = 0;
		}
		finally
		{
			// This is in finally so that _prevText and the flag are reset even if setting the text
			// throws. Otherwise the control would stay deaf to input.
			_prevText = value;
			_suppress = false;
		}
	}
}
