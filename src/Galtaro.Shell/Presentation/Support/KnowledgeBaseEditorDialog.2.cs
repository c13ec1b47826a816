/*
 * Builds the dialog's visual tree in code. InitializeLayout sets the style and buttons and creates
 * the input controls. It wraps each named field in a labelled group, places pairs side by side in
 * equal two-column grids, and stacks the rows in a scrolling panel below the title text. Styles
 * are looked up by key in application resources, so those keys must exist before the layout is
 * built.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Support;

public sealed partial class KnowledgeBaseEditorDialog : ContentDialog
{
	private TextBlock DialogTitleText;
	private TextBox TitleBox;
	private TextBox SlugBox;
	private TextBox DescriptionBox;
	private AutoSuggestBox SectionBox;
	private TextBox OrderBox;

	private void InitializeLayout()
	{
		// Basing the new style on the default dialog style keeps the standard dialog template; a
		// bare Style would drop those setters.
		Style = new Style(typeof(KnowledgeBaseEditorDialog))
		{
			BasedOn = GetStyle("DefaultContentDialogStyle")
		};

		PrimaryButtonText = "Save";
		// Save starts disabled, and nothing here turns it on, so other code must set
		// IsPrimaryButtonEnabled.
		IsPrimaryButtonEnabled = false;
		CloseButtonText = "Cancel";
		DefaultButton = ContentDialogButton.None;
		PrimaryButtonClick += OnSaveClicked;

		DialogTitleText = new TextBlock { Style = GetStyle("GaltaroDialogTitleTextStyle") };

		TitleBox = new TextBox { Style = GetStyle("GaltaroFieldTextBoxStyle") };
		SlugBox = new TextBox { Style = GetStyle("GaltaroFieldTextBoxStyle") };
		DescriptionBox = new TextBox { Style = GetStyle("GaltaroFieldTextBoxStyle") };
		SectionBox = new AutoSuggestBox { Style = GetStyle("GaltaroFieldAutoSuggestBoxStyle") };
		OrderBox = new TextBox { Style = GetStyle("GaltaroFieldTextBoxStyle") };

		var titleGroup = CreateFieldGroup(TitleBox);
		var slugGroup = CreateFieldGroup(SlugBox);
		// Column 1 is the right half; children with no column set stay in column 0.
		Grid.SetColumn(slugGroup, 1);

		var titleRow = CreateTwoColumnGrid();
		titleRow.Children.Add(titleGroup);
		titleRow.Children.Add(slugGroup);

		var descriptionGroup = CreateFieldGroup(DescriptionBox);

		var sectionGroup = CreateFieldGroup(SectionBox);
		var orderGroup = CreateFieldGroup(OrderBox);
		Grid.SetColumn(orderGroup, 1);

		var sectionRow = CreateTwoColumnGrid();
		sectionRow.Children.Add(sectionGroup);
		sectionRow.Children.Add(orderGroup);

		// These three boxes live only in local variables, so their text is reachable only through
		// the tree or the sender passed to OnTextChanged.
		var extraBox = new TextBox();
		extraBox.TextChanged += OnTextChanged;

		var firstPairBox = new TextBox();
		firstPairBox.TextChanged += OnTextChanged;
		var secondPairBox = new TextBox();
		secondPairBox.TextChanged += OnTextChanged;
		Grid.SetColumn(secondPairBox, 1);

		var pairRow = CreateTwoColumnGrid();
		pairRow.Children.Add(firstPairBox);
		pairRow.Children.Add(secondPairBox);

		var form = new StackPanel();
		form.Children.Add(titleRow);
		form.Children.Add(descriptionGroup);
		form.Children.Add(sectionRow);
		form.Children.Add(extraBox);
		form.Children.Add(pairRow);

		var scrollViewer = new ScrollViewer { Content = form };
		ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
		// Row 1 gets the star height left after the auto-sized title row, so a long form scrolls
		// instead of growing the dialog.
		Grid.SetRow(scrollViewer, 1);

		var root = new Grid();
		root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
		root.Children.Add(DialogTitleText);
		root.Children.Add(scrollViewer);

		Content = root;
	}

	private static StackPanel CreateFieldGroup(FrameworkElement field)
	{
		var group = new StackPanel();
		// The label TextBlock gets a style but no text.
		group.Children.Add(new TextBlock { Style = GetStyle("GaltaroFieldLabelStyle") });
		group.Children.Add(field);
		return group;
	}

	private static Grid CreateTwoColumnGrid()
	{
		var grid = new Grid();
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		return grid;
	}

	/// <summary>
	/// The cast assumes each key maps to a Style.
	/// </summary>
	private static Style GetStyle(string key) => (Style)Application.Current.Resources[key];
}
