/*
 * Receives the controls that make up the card detail view and wires each one in. Each SetUp method
 * stores its control in the matching field, which the rest of the class then reads, and may also
 * give it automation IDs and names, tooltips, a grid row or column, and event handlers. The
 * handlers forward to the class's own methods, such as BodyChanged, SaveBody and SizeCard,
 * dropping the event arguments or passing the captured control instead of the sender. The two text
 * boxes also get the handwriting font when the application resources define one.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Corkboard
{
	public sealed partial class CorkboardCardDetail : Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// Checks the application-wide resources for "CorkboardHandwritingFont". If the key is
		/// missing or holds anything other than a FontFamily, the control keeps its current font
		/// and nothing is thrown.
		/// </summary>
		private static void ApplyHandwritingFont(Control control)
		{
			if (Application.Current.Resources.TryGetValue("CorkboardHandwritingFont", out var font) && font is FontFamily family)
			{
				control.FontFamily = family;
			}
		}

		private void SetUpBodyBox(TextBox box)
		{
			BodyBox = box;
			ApplyHandwritingFont(box);
			// All automation IDs here share the CorkDetail prefix, which lets UI automation find
			// each part of the view by a stable ID.
			AutomationProperties.SetAutomationId(box, "CorkDetailBodyBox");
			AutomationProperties.SetName(box, "Card text");
			// Both handlers pass the captured box rather than the event sender. Every text change
			// goes to BodyChanged, and losing focus goes to BodyCommitted.
			box.TextChanged += (sender, e) => BodyChanged(box, e);
			box.LostFocus += (sender, e) => BodyCommitted(box, e);
		}

		private void SetUpEditTextButton(HyperlinkButton button)
		{
			EditTextButton = button;
			AutomationProperties.SetAutomationId(button, "CorkDetailEditText");
			button.Click += (sender, e) => EnterTextMode();
		}

		private void SetUpAddChecklistButton(HyperlinkButton button)
		{
			AddChecklistButton = button;
			ToolTipService.SetToolTip(button, "A line that starts with [ ] is a box to tick");
			AutomationProperties.SetAutomationId(button, "CorkDetailAddChecklist");
			button.Click += (sender, e) => AddChecklistRequested();
		}

		private void SetUpBodyTools(StackPanel panel)
		{
			BodyTools = panel;
		}

		private void SetUpRecordCaption(TextBlock text)
		{
			RecordCaption = text;
			AutomationProperties.SetAutomationId(text, "CorkDetailRecord");
		}

		private void SetUpJumpHost(ContentControl host)
		{
			JumpHost = host;
			// Column 1 only takes effect if the host's parent is a Grid. Otherwise the attached
			// value is ignored.
			Grid.SetColumn(host, 1);
		}

		private void SetUpRecordRow(Grid grid)
		{
			RecordRow = grid;
		}

		private void SetUpSharedText(TextBlock text)
		{
			SharedText = text;
			AutomationProperties.SetAutomationId(text, "CorkDetailShared");
		}

		private void SetUpSharedRow(StackPanel panel)
		{
			SharedRow = panel;
		}

		private void SetUpNotesHeader(TextBlock text)
		{
			NotesHeader = text;
		}

		private void SetUpNotesPanel(StackPanel panel)
		{
			NotesPanel = panel;
			AutomationProperties.SetAutomationId(panel, "CorkDetailNotes");
		}

		private void SetUpBodyScroller(ScrollViewer scroller)
		{
			BodyScroller = scroller;
			// The scroller, error bar and action bar are placed in rows 2, 4 and 5 of their parent
			// grid. If the row layout changes, these indices must change with it.
			Grid.SetRow(scroller, 2);
			// With horizontal scrolling disabled, the content is measured against the viewer's
			// width. Vertical scrolling and its bar appear only when the content is taller than
			// the viewer.
			ScrollViewer.SetHorizontalScrollMode(scroller, ScrollMode.Disabled);
			ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Disabled);
			ScrollViewer.SetVerticalScrollMode(scroller, ScrollMode.Auto);
			ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
		}

		private void SetUpNoteBox(TextBox box)
		{
			NoteBox = box;
			ApplyHandwritingFont(box);
			AutomationProperties.SetAutomationId(box, "CorkDetailNoteBox");
			AutomationProperties.SetName(box, "Add a note");
			// Every change to the note text re-runs UpdateAddButton, so the add button's state
			// follows the current text.
			box.TextChanged += (sender, e) => UpdateAddButton();
			box.KeyDown += (sender, e) => NoteInputKeyDown(box, e);
		}

		private void SetUpAddNoteButton(Button button)
		{
			AddNoteButton = button;
			Grid.SetColumn(button, 1);
			AutomationProperties.SetAutomationId(button, "CorkDetailAddNote");
			// A click calls AddNote with null, since default(string) is null.
			button.Click += (sender, e) => AddNote(default(string));
		}

		private void SetUpErrorBar(InfoBar bar)
		{
			ErrorBar = bar;
			Grid.SetRow(bar, 4);
			AutomationProperties.SetAutomationId(bar, "CorkDetailErrorBar");
		}

		private void SetUpSendLabel(TextBlock text)
		{
			SendLabel = text;
		}

		private void SetUpSendButton(Button button)
		{
			SendButton = button;
			AutomationProperties.SetAutomationId(button, "CorkDetailSend");
			AutomationProperties.SetName(button, "Send to");
			ToolTipService.SetToolTip(button, "Send this card to someone: it leaves your board");
			button.Click += (sender, e) => SendRequested();
		}

		private void SetUpShareLabel(TextBlock text)
		{
			ShareLabel = text;
		}

		private void SetUpShareButton(Button button)
		{
			ShareButton = button;
			AutomationProperties.SetAutomationId(button, "CorkDetailShare");
			AutomationProperties.SetName(button, "Share with");
			ToolTipService.SetToolTip(button, "Share this card: it stays here and also hangs on their board");
			button.Click += (sender, e) => ShareRequested();
		}

		private void SetUpDoneIcon(FontIcon icon)
		{
			DoneIcon = icon;
		}

		private void SetUpDoneLabel(TextBlock text)
		{
			DoneLabel = text;
		}

		private void SetUpDoneButton(Button button)
		{
			DoneButton = button;
			AutomationProperties.SetAutomationId(button, "CorkDetailDone");
			AutomationProperties.SetName(button, "Mark done");
			button.Click += (sender, e) => DoneClicked();
		}

		private void SetUpMenuButton(Button button)
		{
			MenuButton = button;
			AutomationProperties.SetAutomationId(button, "CorkDetailMenu");
			AutomationProperties.SetName(button, "Card menu");
			ToolTipService.SetToolTip(button, "More");
			button.Click += (sender, e) => MenuClicked();
		}

		private void SetUpActionBar(EditorActionBar bar)
		{
			ActionBar = bar;
			Grid.SetRow(bar, 5);
			AutomationProperties.SetAutomationId(bar, "CorkDetailActionBar");
			// Save and cancel from the action bar go to SaveBody and CancelBody. The event
			// arguments are not used.
			bar.SaveRequested += (sender, e) => SaveBody();
			bar.CancelRequested += (sender, e) => CancelBody();
		}

		private void SetUpContentGrid(Grid grid)
		{
			ContentGrid = grid;
		}

		private void SetUpPinHead(Ellipse ellipse)
		{
			PinHead = ellipse;
		}

		private void SetUpCardHost(Grid grid)
		{
			CardHost = grid;
			// SizeCard runs each time the host's rendered size changes, including the first layout
			// pass when the size moves from zero.
			grid.SizeChanged += (sender, e) => SizeCard();
		}

		private void SetUpRoot(Grid grid)
		{
			Root = grid;
		}
	}
}
