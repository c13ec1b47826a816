/*
 * Builds the settings form in code and wires its events. It adds headers, an account box, a
 * project-number row with a console button, a hint, a checklist link and a checklist panel to the
 * form, then places the action bar in the root grid. Edits in either box go to OnFieldChanged. The
 * console button turns the trimmed project and owner text into an address and launches it. Loading
 * runs LoadAsync once after the control first loads.
 */
#pragma warning disable 105
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Uno;
using Uno.Disposables;
using Uno.Foundation.Logging;
using Uno.UI;
using Uno.UI.Xaml;
using Uno.UI.Xaml.Controls;
using Uno.UI.Xaml.Core;
using Uno.UI.Xaml.Input;
using Uno.UI.Xaml.Media;
using Uno.UI.DataBinding;
using Uno.UI.Helpers.Xaml;
using _View = Microsoft.UI.Xaml.Controls;
namespace Galtaro.Shell.Presentation.Maintenance.Settings;

/// <summary>
/// Control holding the guided Google Maps platform API key setup. The account that owns the
/// project and the project number are entered in their own fields, and an "Open console"
/// button launches the project in the Google Cloud console in the browser.
/// </summary>
public sealed partial class GoogleMapsKeyControl : _View::UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
{
	private TextBox OwnerBox;
	private TextBox ProjectBox;
	private Button ConsoleButton;
	private TextBlock ProjectHint;
	private HyperlinkButton ChecklistArticleLink;
	private StackPanel ChecklistPanel;
	private StackPanel Form;
	private global::Galtaro.Components.Primitives.EditorActionBar ActionBar;

	/// <summary>
	/// Adds the account, project and checklist fields to the form and the action bar to the
	/// second row of the root grid.
	/// </summary>
	private void BuildKeyFields(Grid root, StackPanel form)
	{
		// Children are appended in display order, so the stack panel's order is the visual order
		// of the form.
		form.Children.Add(new TextBlock { Style = FindStyle("GaltaroSectionHeaderTextStyle") });

		form.Children.Add(new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") });

		this.OwnerBox = new TextBox { Name = "OwnerBox", Style = FindStyle("GaltaroFieldTextBoxStyle") };
		// Both text boxes share this handler, so an edit in either field triggers the same
		// response.
		this.OwnerBox.TextChanged += this.OnFieldChanged;
		AutomationProperties.SetName(this.OwnerBox, "Account that owns the project");
		form.Children.Add(this.OwnerBox);

		form.Children.Add(new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") });

		var projectRow = new Grid();
		// The star column takes all leftover width for the project box, and the auto column is
		// only as wide as the button.
		projectRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		projectRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		this.ProjectBox = new TextBox { Name = "ProjectBox", Style = FindStyle("GaltaroFieldTextBoxStyle") };
		this.ProjectBox.TextChanged += this.OnFieldChanged;
		AutomationProperties.SetName(this.ProjectBox, "Project number");
		projectRow.Children.Add(this.ProjectBox);

		var consoleIcon = new FontIcon();
		// The font family is set only when the resource exists and is a FontFamily; otherwise the
		// icon keeps its default font.
		if (Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var iconFont) && iconFont is FontFamily family)
		{
			consoleIcon.FontFamily = family;
		}

		this.ConsoleButton = new Button { Name = "ConsoleButton", Content = consoleIcon };
		Grid.SetColumn(this.ConsoleButton, 1);
		this.ConsoleButton.Click += this.OnConsoleClick;
		ToolTipService.SetToolTip(this.ConsoleButton, "Open the project in the Google Cloud console, signed in as the account that owns it.");
		projectRow.Children.Add(this.ConsoleButton);
		form.Children.Add(projectRow);

		this.ProjectHint = new TextBlock { Name = "ProjectHint", Style = FindStyle("GaltaroSubtleTextStyle") };
		form.Children.Add(this.ProjectHint);

		form.Children.Add(new TextBlock { Style = FindStyle("GaltaroSectionHeaderTextStyle") });

		this.ChecklistArticleLink = new HyperlinkButton { Name = "ChecklistArticleLink" };
		AutomationProperties.SetName(this.ChecklistArticleLink, "Full setup steps");
		form.Children.Add(this.ChecklistArticleLink);

		form.Children.Add(new TextBlock { Style = FindStyle("GaltaroSubtleTextStyle") });

		this.ChecklistPanel = new StackPanel { Name = "ChecklistPanel" };
		form.Children.Add(this.ChecklistPanel);

		form.Name = "Form";
		this.Form = form;

		this.ActionBar = new global::Galtaro.Components.Primitives.EditorActionBar { Name = "ActionBar" };
		// Row 1 is the root grid's second row, below the form; if the grid defines fewer rows,
		// XAML puts the bar in the last row.
		Grid.SetRow(this.ActionBar, 1);
		this.ActionBar.SaveRequested += this.OnSaveRequested;
		this.ActionBar.CancelRequested += this.OnCancelRequested;
		root.Children.Add(this.ActionBar);
	}

	private static Style FindStyle(string key)
	{
		// Returns null when the key is missing or the resource isn't a Style, which leaves the
		// control on its default style.
		return Application.Current.Resources.TryGetValue(key, out var style) ? style as Style : null;
	}

	private async void OnConsoleClick(object sender, RoutedEventArgs e)
	{
		// Trimming drops surrounding whitespace so that pasted values with stray spaces still give
		// a usable address.
		var address = ConsoleUri(this.ProjectBox.Text.Trim(), this.OwnerBox.Text.Trim());
		try
		{
			await Windows.System.Launcher.LaunchUriAsync(address);
		}
		catch (Exception ex)
		{
			// The handler is async void, so this catch keeps a launch failure from escaping. The
			// message includes the address so the user can open it by hand.
			this.ShowError($"Couldn't open the browser: {ex.Message}. The address is {address}");
		}
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
	{
		// Detaching before the await means a later Loaded event, such as when the control is
		// re-added to the tree, doesn't start LoadAsync again.
		this.Loaded -= this.OnLoaded;
		await this.LoadAsync();
	}
}
