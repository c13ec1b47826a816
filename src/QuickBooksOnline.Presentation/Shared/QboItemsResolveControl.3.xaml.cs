/*
 * Declares the bindable inputs of an items-resolve user control as dependency properties: an items
 * source, an item count, a busy flag and four account lists. A change to the items source goes to
 * one change callback, and all four account lists share a second one. ItemCount and IsResolving
 * register no callback, so setting them only stores a value for bindings and code to read.
 */
using Microsoft.UI.Xaml;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Localization;
namespace QuickBooksOnline.Presentation.Shared;

public sealed partial class QboItemsResolveControl : UserControl
{
	/// <summary>
	/// These CLR properties wrap the registered dependency properties below, so a value set
	/// through one is read through the other.
	/// </summary>
	public object ItemsSource
	{
		get => GetValue(ItemsSourceProperty);
		set => SetValue(ItemsSourceProperty, value);
	}
	public object ItemCount
	{
		get => GetValue(ItemCountProperty);
		set => SetValue(ItemCountProperty, value);
	}
	public bool IsResolving
	{
		// The unboxing cast relies on the property being registered as bool with a boxed false
		// default, so an unset property reads as false.
		get => (bool)GetValue(IsResolvingProperty);
		set => SetValue(IsResolvingProperty, value);
	}
	public object IncomeAccounts
	{
		get => GetValue(IncomeAccountsProperty);
		set => SetValue(IncomeAccountsProperty, value);
	}
	public object CogsAccounts
	{
		get => GetValue(CogsAccountsProperty);
		set => SetValue(CogsAccountsProperty, value);
	}
	public object AssetAccounts
	{
		get => GetValue(AssetAccountsProperty);
		set => SetValue(AssetAccountsProperty, value);
	}
	public object ExpenseAccounts
	{
		get => GetValue(ExpenseAccountsProperty);
		set => SetValue(ExpenseAccountsProperty, value);
	}

	/// <summary>
	/// Registered with a null default and a PropertyChangedCallback, so OnItemsSourceChanged runs
	/// whenever the effective value changes, whether it is set from code or by a binding.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty ItemsSourceProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"ItemsSource",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(null)
			, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnItemsSourceChanged)
		)
	);
	/// <summary>
	/// With no callback, a new count is only stored and passed on to bindings; no handler runs.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty ItemCountProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"ItemCount",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			null
		)
	);
	/// <summary>
	/// The (object)(false) boxes the default so that PropertyMetadata gets a value matching the
	/// registered bool type.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsResolvingProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"IsResolving",
		typeof(bool),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(false)
		)
	);
	/// <summary>
	/// The four account properties register the same OnAccountSourceChanged callback, so a change
	/// to any of them reaches one handler, which gets the changed property in its event arguments.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty IncomeAccountsProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"IncomeAccounts",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(null)
			, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnAccountSourceChanged)
		)
	);
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty CogsAccountsProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"CogsAccounts",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(null)
			, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnAccountSourceChanged)
		)
	);
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty AssetAccountsProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"AssetAccounts",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(null)
			, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnAccountSourceChanged)
		)
	);
	/// <summary>
	/// Any new account list that should start the same handling needs OnAccountSourceChanged in its
	/// metadata too.
	/// </summary>
	public static readonly global::Microsoft.UI.Xaml.DependencyProperty ExpenseAccountsProperty =
	global::Microsoft.UI.Xaml.DependencyProperty.Register(
		"ExpenseAccounts",
		typeof(object),
		typeof(global::QuickBooksOnline.Presentation.Shared.QboItemsResolveControl),
		new global::Microsoft.UI.Xaml.PropertyMetadata(
			(object)(null)
			, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnAccountSourceChanged)
		)
	);
}
