/*
 * Builds the host and meeting type panels of the settings control in code. Each builder creates
 * the inputs, stores them in the control's fields, wires button clicks to handlers and stacks
 * everything under styled labels. Shared styles are looked up by key in the application resources
 * through FindStyle, so the labelled fields share one look. The fields are only set once the
 * matching builder has run.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling
{
	/// <summary>
	/// Settings control for the meeting scheduler: the host panel and the meeting type panel.
	/// </summary>
	public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
	{
		private static Style FindStyle(string key)
		{
			// The cast assumes the resource under this key is a Style, so a value of another type
			// throws InvalidCastException.
			return (Style)Application.Current.Resources[key];
		}

		private static TextBlock CreateFieldLabel()
		{
			// Only the style is set, so the label comes back without text.
			return new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") };
		}

		private static TextBox CreateFieldTextBox(string name)
		{
			// Setting Name lets the box be found by that name in the visual tree.
			return new TextBox { Name = name, Style = FindStyle("GaltaroFieldTextBoxStyle") };
		}

		private static ComboBox CreateFieldComboBox(string name)
		{
			return new ComboBox { Name = name, Style = FindStyle("GaltaroFieldComboBoxStyle") };
		}

		//Host location, connection test and host removal
		private StackPanel BuildHostPanel()
		{
			HostLocationBox = CreateFieldTextBox("HostLocationBox");

			TestConnectionButton = new Button { Name = "TestConnectionButton" };
			// The connection test runs through OnProviderAccessTest, and TestConnectionResult sits
			// beside the button in the same actions panel.
			TestConnectionButton.Click += OnProviderAccessTest;

			var removeHostButton = new Button();
			// This button is not kept in a field, so its automation id is the only stable way to
			// identify it.
			AutomationProperties.SetAutomationId(removeHostButton, "MeetingSchedulerRemoveHostButton");
			removeHostButton.Click += OnRemoveHostClick;

			TestConnectionResult = new TextBlock { Name = "TestConnectionResult" };

			var actions = new StackPanel();
			actions.Children.Add(TestConnectionButton);
			actions.Children.Add(removeHostButton);
			actions.Children.Add(TestConnectionResult);

			// The HostPanel field is replaced on every call. Calling this twice builds a new set
			// of controls and wires the handlers to the new buttons.
			HostPanel = new StackPanel { Name = "HostPanel" };
			HostPanel.Children.Add(CreateFieldLabel());
			HostPanel.Children.Add(HostLocationBox);
			HostPanel.Children.Add(actions);
			return HostPanel;
		}

		//Meeting type fields and type removal
		private StackPanel BuildTypePanel()
		{
			TypeNameBox = CreateFieldTextBox("TypeNameBox");
			TypeKeyBox = CreateFieldTextBox("TypeKeyBox");
			TypeUrlBox = CreateFieldTextBox("TypeUrlBox");
			TypeDescriptionBox = CreateFieldTextBox("TypeDescriptionBox");
			// DurationBox is a NumberBox without the shared field style and gets no label, and the
			// same holds for the toggle below.
			DurationBox = new NumberBox { Name = "DurationBox" };
			TypeProviderCombo = CreateFieldComboBox("TypeProviderCombo");
			TypeLocationBox = CreateFieldTextBox("TypeLocationBox");
			OpenSlotTypeCombo = CreateFieldComboBox("OpenSlotTypeCombo");
			BookedTypeCombo = CreateFieldComboBox("BookedTypeCombo");
			BookedStatusCombo = CreateFieldComboBox("BookedStatusCombo");
			RequiresApprovalToggle = new ToggleSwitch { Name = "RequiresApprovalToggle" };
			SubjectsBox = CreateFieldTextBox("SubjectsBox");
			FreeTextPromptBox = CreateFieldTextBox("FreeTextPromptBox");
			EligibleHostsList = new ListView
			{
				Name = "EligibleHostsList",
				ItemContainerStyle = FindStyle("GaltaroListViewItemStyle")
			};

			var removeTypeButton = new Button();
			AutomationProperties.SetAutomationId(removeTypeButton, "MeetingSchedulerRemoveTypeButton");
			removeTypeButton.Click += OnRemoveTypeClick;

			// The order of Add calls sets the vertical order. Each label goes just before its
			// field, except for the duration box and the approval toggle.
			TypePanel = new StackPanel { Name = "TypePanel" };
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeNameBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeKeyBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeUrlBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeDescriptionBox);
			TypePanel.Children.Add(DurationBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeProviderCombo);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(TypeLocationBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(OpenSlotTypeCombo);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(BookedTypeCombo);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(BookedStatusCombo);
			TypePanel.Children.Add(RequiresApprovalToggle);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(SubjectsBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(FreeTextPromptBox);
			TypePanel.Children.Add(CreateFieldLabel());
			TypePanel.Children.Add(EligibleHostsList);
			// The remove button is wrapped in its own panel as the last child.
			TypePanel.Children.Add(new StackPanel { Children = { removeTypeButton } });
			return TypePanel;
		}

		//Teams directory field of the subject provider
		private void AddTeamsDirectoryFields(Panel panel)
		{
			// TeamsDirectoryBox is assigned here as a side effect, so it stays unset until this
			// method runs.
			TeamsDirectoryBox = CreateFieldTextBox("TeamsDirectoryBox");

			panel.Children.Add(CreateFieldLabel());
			panel.Children.Add(TeamsDirectoryBox);
			// A second label follows the box, so three children are appended in all: label, box,
			// label.
			panel.Children.Add(CreateFieldLabel());
		}
	}
}
