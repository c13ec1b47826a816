/*
 * Holds part of a content dialog's state: a root stack panel, an error text block, and two private
 * enums naming choice and filter modes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryParameterDialog : ContentDialog
{
	private StackPanel RootPanel = new();

	private TextBlock ErrorText = new()
	{
		Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
	};

	private enum ChoicesMode
	{
		None,
		FixedList,
		Table,
		AuthoredList,
	}

	private enum FilterMode
	{
		SameNamedColumn,
		Field,
		AuthoredChoices,
	}
}
