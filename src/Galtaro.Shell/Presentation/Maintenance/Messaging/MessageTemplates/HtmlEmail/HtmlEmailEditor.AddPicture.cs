/*
 * Lets the user pick a PNG, JPEG or GIF file, reads it whole into a byte array and passes its name
 * and bytes to InsertPictureAsync. Any exception along the way is shown through ShowError.
 */
using System;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

public sealed partial class HtmlEmailEditor : UserControl
{
	private async void AddPicture_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			var picker = new Windows.Storage.Pickers.FileOpenPicker();
			foreach (var ext in new[] { ".png", ".jpg", ".jpeg", ".gif" })
			{
				picker.FileTypeFilter.Add(ext);
			}

			if (XamlRoot is not null)
			{
				// Binds the picker to the window hosting this control by its handle. If no window
				// is found, the picker is left unbound.
				if (BladeWindows.For(this) is { } window)
				{
					WinRT.Interop.InitializeWithWindow.Initialize(
						picker, WinRT.Interop.WindowNative.GetWindowHandle(window));
				}
			}

			// A cancelled pick returns null, so nothing is inserted.
			if (await picker.PickSingleFileAsync() is { } file)
			{
				byte[] bytes;
				using (var stream = await file.OpenStreamForReadAsync())
				using (var ms = new System.IO.MemoryStream())
				{
					await stream.CopyToAsync(ms);
					bytes = ms.ToArray();
				}

				await InsertPictureAsync(file.Name, bytes);
			}
		}
		catch (Exception ex)
		{
			ShowError($"The picture couldn't be added: {ex.Message}");
		}
	}
}
