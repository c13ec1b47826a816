/*
 * Decides whether the card detail may close, returning true to let it close and false to keep it
 * open. If the card has changes or a typed note that has not been added, it asks the user with a
 * dialog. Choosing Save saves the card first and then adds the note, and the card stays open if
 * either step fails.
 */
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Corkboard
{
	public sealed partial class CorkboardCardDetail : UserControl
	{
		public async Task<bool> TryCloseAsync()
		{
			if (_closed)
			{
				return true;
			}
			if (_modalOpen || _busy)
			{
				return false;
			}
			// Runs before IsDirty is read, so the checks below see the committed body text.
			CommitBodyBox();
			string note = NoteBox.Text.Trim();
			if (!IsDirty && note.Length == 0)
			{
				return true;
			}
			// A ContentDialog cannot be shown without a XamlRoot, so the card closes without
			// asking.
			if (XamlRoot == null)
			{
				return true;
			}
			string message = (IsDirty && note.Length > 0) ? "You changed this card and typed a note you have not added." : (IsDirty ? "You changed this card." : "You typed a note you have not added.");
			// Save is disabled only when there are changes that CanSave rejects.
			var dialog = new ContentDialog
			{
				XamlRoot = XamlRoot,
				Title = "Save your changes?",
				Content = new TextBlock
				{
					Text = message,
					TextWrapping = TextWrapping.Wrap,
					MaxWidth = 360
				},
				PrimaryButtonText = "Save",
				SecondaryButtonText = "Don't save",
				CloseButtonText = "Keep editing",
				DefaultButton = ContentDialogButton.Primary,
				IsPrimaryButtonEnabled = !IsDirty || CanSave
			};
			if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out object value)
				&& value is Style style)
			{
				dialog.Style = style;
			}
			// While the dialog is open, repeated calls return false at the check above; the
			// finally block clears the flag even if ShowAsync throws.
			_modalOpen = true;
			ContentDialogResult result;
			try
			{
				result = await dialog.ShowAsync();
			}
			finally
			{
				_modalOpen = false;
			}
			if (result == ContentDialogResult.Secondary)
			{
				return true;
			}
			// The Keep editing button and any other dismissal return None, so the card stays open.
			if (result != ContentDialogResult.Primary)
			{
				return false;
			}
			if (IsDirty && !await SaveAsync())
			{
				return false;
			}
			if (note.Length > 0 && !await AddNoteAsync())
			{
				return false;
			}
			return true;
		}
	}
}
