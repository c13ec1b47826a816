/*
 * A user control that keeps a masked string in its Text property while the inner PART_Box shows a
 * template with '_' in each unfilled slot. Changes to Text or Mask go through SyncFromValue, which
 * re-renders the box and writes Text back in formatted form. User edits come back through
 * OnBeforeTextChanging, which vetoes some growing edits, and OnTextChanged, which rebuilds the
 * template from the extracted digits. The _suppress flag is shared by these paths so the control's
 * own writes to the box are not treated as new input. Without a mask, the box text is copied
 * through unchanged.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Controls;



public sealed partial class MaskedTextBox : UserControl
{
	public static readonly DependencyProperty TextProperty =
		DependencyProperty.Register(nameof(Text), typeof(string), typeof(MaskedTextBox),
			new PropertyMetadata(string.Empty, OnTextProperty));

	public static readonly DependencyProperty MaskProperty =
		DependencyProperty.Register(nameof(Mask), typeof(string), typeof(MaskedTextBox),
			new PropertyMetadata(null, OnMaskChanged));

	public static readonly DependencyProperty HeaderProperty =
		DependencyProperty.Register(nameof(Header), typeof(object), typeof(MaskedTextBox),
			new PropertyMetadata(null));

	public static readonly DependencyProperty PlaceholderTextProperty =
		DependencyProperty.Register(nameof(PlaceholderText), typeof(string), typeof(MaskedTextBox),
			new PropertyMetadata(string.Empty));

	private const char Placeholder = '_';
	/// <summary>
	/// Set while the control writes to the box, so the TextChanged and Text callbacks this triggers
	/// return early.
	/// </summary>
	private bool _suppress;
	/// <summary>
	/// The last text written to the box; OnTextChanged compares lengths against it to detect
	/// deletions.
	/// </summary>
	string _prevText = string.Empty;

	public MaskedTextBox() => InitializeComponent();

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

	public string? PlaceholderText
	{
		get => (string?)GetValue(PlaceholderTextProperty);
		set => SetValue(PlaceholderTextProperty, value);
	}

	private bool HasMask => InputMask.HasMask(Mask);

	private static void OnTextProperty(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not MaskedTextBox box || box._suppress) return;
		box.SyncFromValue();
	}

	private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is MaskedTextBox box) box.SyncFromValue();
	}

	private void SyncFromValue()
	{
		if (!HasMask)
		{
			SetInnerText(Text ?? string.Empty, caretToFirstSlot: false);
			return;
		}

		var digits = InputMask.ExtractDigits(Text, InputMask.PlaceholderCount(Mask));
		RenderTemplate(digits);
		var canonical = InputMask.Format(digits, Mask);
		// Text is rewritten only when formatting changed it, which enters OnTextProperty once more
		// with the formatted value.
		if (canonical != Text) Text = canonical;
	}

	private void OnBeforeTextChanging(TextBox sender, TextBoxBeforeTextChangingEventArgs args)
	{
		if (_suppress || !HasMask) return;

		var oldLength = (sender.Text ?? string.Empty).Length;
		var newText = args.NewText ?? string.Empty;
		// Only edits that lengthen the text are checked here; deletions pass straight to
		// OnTextChanged.
		if (newText.Length <= oldLength) return;

		var capacity = InputMask.PlaceholderCount(Mask);
		var oldDigits = InputMask.ExtractDigits(sender.Text ?? string.Empty, int.MaxValue);
		var newDigits = InputMask.ExtractDigits(newText, int.MaxValue);

		// This rejects inserts that add no digit, such as a typed letter, and inserts that would
		// exceed the slot count: with a 10-slot mask already holding 10 digits, an 11th digit is
		// cancelled.
		if (newDigits.Length <= oldDigits.Length || newDigits.Length > capacity)
			args.Cancel = true;
	}

	private void OnTextChanged(object? sender, TextChangedEventArgs e)
	{
		if (_suppress) return;

		if (!HasMask)
		{
			_suppress = true;
			// Text is copied under _suppress so OnTextProperty does not push the value back into
			// the box in the middle of an edit.
			try { Text = PART_Box.Text; }
			finally { _suppress = false; }
			_prevText = PART_Box.Text;
			return;
		}
		var capacity = InputMask.PlaceholderCount(Mask);

		var current = PART_Box.Text ?? string.Empty;
		var digits = InputMask.ExtractDigits(current, capacity);

		// A shorter text with an unchanged digit count means a literal or placeholder was erased,
		// not a digit. The last digit is dropped so Backspace still removes one: erasing a
		// separator after the digits 12 leaves 1.
		if (current.Length < _prevText.Length)
		{
			var oldDigits = InputMask.ExtractDigits(_prevText, capacity);
			if (digits.Length == oldDigits.Length && digits.Length > 0)
				digits = digits[..^1];
		}

		RenderTemplate(digits);
		Text = InputMask.Format(digits, Mask);
	}

	private void OnLostFocus(object? sender, RoutedEventArgs e)
	{
		if (!HasMask) return;
		// On focus loss, the box text is normalised again and Text is formatted again.
		var digits = InputMask.ExtractDigits(PART_Box.Text, InputMask.PlaceholderCount(Mask));
		RenderTemplate(digits);
		Text = InputMask.Format(digits, Mask);
	}

	private void RenderTemplate(string digits)
	{
		var template = InputMask.FormatTemplate(digits, Mask, Placeholder);
		SetInnerText(template, caretToFirstSlot: true);
	}

	private void SetInnerText(string value, bool caretToFirstSlot)
	{
		_suppress = true;
		try
		{
			if (PART_Box.Text != value) PART_Box.Text = value;
			var caret = caretToFirstSlot ? value.IndexOf(Placeholder) : -1;
			if (caret < 0) caret = value.Length; // no mask/all slots filled → caret at end
			PART_Box.SelectionStart = caret;
			PART_Box.SelectionLength = 0;
		}
		finally
		{
			// This is recorded here so the next OnTextChanged compares against the template that
			// was just rendered.
			_prevText = value;
			_suppress = false;
		}
	}
}
