/*
 * Builds the parameter dialog's layout in code and routes every field's change events to shared
 * handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Reports
{
	public sealed partial class QueryParameterDialog : ContentDialog
	{
		private static Style LookupStyle(string key) => (Style)Application.Current.Resources[key];

		public void InitializeComponent()
		{
			Style = new Style(typeof(QueryParameterDialog))
			{
				BasedOn = LookupStyle("DefaultContentDialogStyle")
			};
			Title = "Parameter";
			PrimaryButtonText = "OK";
			CloseButtonText = "Cancel";
			DefaultButton = ContentDialogButton.Primary;
			IsPrimaryButtonEnabled = false;

			var root = new StackPanel();

			var nameLabel = new TextBlock { Text = "Name", Style = LookupStyle("GaltaroFieldLabelStyle") };
			var labelLabel = new TextBlock { Text = "Label", Style = LookupStyle("GaltaroFieldLabelStyle") };
			Grid.SetColumn(labelLabel, 1);
			var nameHeaderGrid = new Grid();
			nameHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition());
			nameHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition());
			nameHeaderGrid.Children.Add(nameLabel);
			nameHeaderGrid.Children.Add(labelLabel);

			NameBox = new TextBox { Style = LookupStyle("GaltaroFieldTextBoxStyle") };
			Grid.SetColumn(NameBox, 0);
			NameBox.TextChanged += Field_TextChanged;

			LabelBox = new TextBox { Style = LookupStyle("GaltaroFieldTextBoxStyle") };
			Grid.SetColumn(LabelBox, 1);
			LabelBox.TextChanged += Field_TextChanged;

			var nameGrid = new Grid();
			nameGrid.ColumnDefinitions.Add(new ColumnDefinition());
			nameGrid.ColumnDefinitions.Add(new ColumnDefinition());
			nameGrid.Children.Add(NameBox);
			nameGrid.Children.Add(LabelBox);

			var typeLabel = new TextBlock { Text = "Type", Style = LookupStyle("GaltaroFieldLabelStyle") };
			var defaultLabel = new TextBlock { Text = "Default", Style = LookupStyle("GaltaroFieldLabelStyle") };
			Grid.SetColumn(defaultLabel, 1);
			var typeHeaderGrid = new Grid();
			typeHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition());
			typeHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition());
			typeHeaderGrid.Children.Add(typeLabel);
			typeHeaderGrid.Children.Add(defaultLabel);

			TypeBox = new ComboBox { Style = LookupStyle("GaltaroFieldComboBoxStyle") };
			Grid.SetColumn(TypeBox, 0);
			TypeBox.SelectionChanged += Field_SelectionChanged;

			DefaultBox = new TextBox { Style = LookupStyle("GaltaroFieldTextBoxStyle") };
			Grid.SetColumn(DefaultBox, 1);
			DefaultBox.TextChanged += Field_TextChanged;

			var typeGrid = new Grid();
			typeGrid.ColumnDefinitions.Add(new ColumnDefinition());
			typeGrid.ColumnDefinitions.Add(new ColumnDefinition());
			typeGrid.Children.Add(TypeBox);
			typeGrid.Children.Add(DefaultBox);

			RequiredBox = new CheckBox { Content = "Required" };
			RequiredBox.Checked += Field_Toggled;
			RequiredBox.Unchecked += Field_Toggled;

			var valueBox = new TextBox();
			valueBox.TextChanged += Field_TextChanged;

			var valueComboBox = new ComboBox();
			Grid.SetColumn(valueComboBox, 0);
			valueComboBox.SelectionChanged += Field_SelectionChanged;
			var valueTextBox1 = new TextBox();
			Grid.SetColumn(valueTextBox1, 1);
			valueTextBox1.TextChanged += Field_TextChanged;
			var valueTextBox2 = new TextBox();
			Grid.SetColumn(valueTextBox2, 2);
			valueTextBox2.TextChanged += Field_TextChanged;
			var valueGrid = new Grid();
			valueGrid.ColumnDefinitions.Add(new ColumnDefinition());
			valueGrid.ColumnDefinitions.Add(new ColumnDefinition());
			valueGrid.ColumnDefinitions.Add(new ColumnDefinition());
			valueGrid.Children.Add(valueComboBox);
			valueGrid.Children.Add(valueTextBox1);
			valueGrid.Children.Add(valueTextBox2);

			var addValueButton = new Button { Content = "Add" };
			addValueButton.Click += AddValue_Click;
			var addValuePanel = new StackPanel();
			addValuePanel.Children.Add(new TextBlock { Text = "Available values:", Style = LookupStyle("GaltaroFieldLabelStyle") });
			addValuePanel.Children.Add(addValueButton);

			Mode = new ComboBox { Style = LookupStyle("GaltaroFieldComboBoxStyle") };
			Mode.SelectionChanged += Mode_SelectionChanged;

			var addChoiceFilterButton = new Button { Content = "Add" };
			addChoiceFilterButton.Click += AddChoiceFilter_Click;
			var choiceFilterPanel = new StackPanel();
			choiceFilterPanel.Children.Add(new TextBlock { Text = "Accepted Target(s)", Style = LookupStyle("GaltaroFieldLabelStyle") });
			choiceFilterPanel.Children.Add(addChoiceFilterButton);

			TargetPathBox = new AutoSuggestBox();
			Grid.SetColumn(TargetPathBox, 0);
			TargetPathBox.TextChanged += TargetPath_TextChanged;

			TargetPathInput = new ComboBox { Style = LookupStyle("GaltaroFieldComboBoxStyle") };
			Grid.SetColumn(TargetPathInput, 1);
			TargetPathInput.SelectionChanged += Field_SelectionChanged;

			var targetGrid = new Grid();
			targetGrid.ColumnDefinitions.Add(new ColumnDefinition());
			targetGrid.ColumnDefinitions.Add(new ColumnDefinition());
			targetGrid.Children.Add(TargetPathBox);
			targetGrid.Children.Add(TargetPathInput);

			root.Children.Add(nameHeaderGrid);
			root.Children.Add(nameGrid);
			root.Children.Add(typeHeaderGrid);
			root.Children.Add(typeGrid);
			root.Children.Add(RequiredBox);
			root.Children.Add(valueBox);
			root.Children.Add(valueGrid);
			root.Children.Add(addValuePanel);
			root.Children.Add(Mode);
			root.Children.Add(choiceFilterPanel);
			root.Children.Add(targetGrid);

			var scrollViewer = new ScrollViewer { Content = root };
			ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Visible);
			ScrollViewer.SetHorizontalScrollMode(scrollViewer, ScrollMode.Disabled);

			var contentGrid = new Grid();
			contentGrid.Children.Add(scrollViewer);
			Content = contentGrid;

			Loaded += Dialog_Loaded;
		}
	}
}
