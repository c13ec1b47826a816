using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Galtaro.Components.Cards;

/// <summary>Defines one tab panel for <see cref="SectionCard"/>.</summary>
/// <remarks><see cref="Content"/> is the XAML content property. Place controls inside the tab element.</remarks>
[ContentProperty(Name = nameof(Content))]
public sealed class SectionCardTab : DependencyObject
{
	/// <summary>Identifies <see cref="Header"/>.</summary>
	public static readonly DependencyProperty HeaderProperty =
		DependencyProperty.Register(nameof(Header), typeof(string), typeof(SectionCardTab), new PropertyMetadata(null, OnChanged));

	/// <summary>Identifies <see cref="Icon"/>.</summary>
	public static readonly DependencyProperty IconProperty =
		DependencyProperty.Register(nameof(Icon), typeof(IconElement), typeof(SectionCardTab), new PropertyMetadata(null, OnChanged));

	/// <summary>Identifies <see cref="Content"/>.</summary>
	public static readonly DependencyProperty ContentProperty =
		DependencyProperty.Register(nameof(Content), typeof(object), typeof(SectionCardTab), new PropertyMetadata(null, OnChanged));

	/// <summary>Gets or sets the tab label shown in the host tab strip.</summary>
	/// <remarks>
	/// <para>When <see cref="SectionCardHeaderFit.Abbreviate"/> is used and the strip runs out of room,
	/// the label is shortened until the strip fits.</para>
	/// </remarks>
	public string? Header
	{
		// A null Header stays null here, and the host decides how to show it.
		get => (string?)GetValue(HeaderProperty);
		set => SetValue(HeaderProperty, value);
	}

	/// <summary>Gets or sets the icon shown in the tab header.</summary>
	public IconElement? Icon
	{
		get => (IconElement?)GetValue(IconProperty);
		set => SetValue(IconProperty, value);
	}

	/// <summary>Gets or sets the content shown when this tab is selected.</summary>
	public object? Content
	{
		get => GetValue(ContentProperty);
		set => SetValue(ContentProperty, value);
	}

	/// <summary>Raised when <see cref="Header"/>, <see cref="Icon"/> or <see cref="Content"/> changes.</summary>
	internal event EventHandler<DependencyProperty>? Changed;

	/// <summary>
	/// Every change to Header, Icon or Content funnels through here, so a host that subscribes to
	/// Changed can re-measure the strip or swap the shown content. Only those three properties have
	/// this callback, so no other value raises Changed.
	/// </summary>
	private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		=> ((SectionCardTab)d).Changed?.Invoke(d, e.Property);
}
