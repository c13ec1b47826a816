/*
 * Lets the user pick an image file from disk, uploads its bytes as a named adornment image through
 * the tenant scheduler client, then reloads the image list and selects the new entry. Errors from
 * picking, reading or uploading are caught and shown through ShowError. A static helper loads
 * image bytes into a bitmap for preview and ignores decoding errors.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class AdornmentsControl : UserControl, IClosableControl
    {
        public AdornmentsControl()
        {
            this.InitializeComponent();
        }

        private async void AddImageButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var picker = new Windows.Storage.Pickers.FileOpenPicker
                {
                    FileTypeFilter = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" }
                };
                // If the control has no hosting window, this throw falls into the catch below and
                // is shown as an error.
                var hwnd = Win32Interop.GetWindowFromWindowId(this.XamlRoot?.ContentIslandEnvironment?.AppWindowId
                    ?? throw new InvalidOperationException("No active window."));
                // Desktop apps must bind the picker to a window handle before opening it.
                WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
                var file = await picker.PickSingleFileAsync();
                // A null file means the user cancelled, so nothing happens.
                if (file != null)
                {
                    byte[] bytes;
                    using (var stream = await file.OpenStreamForReadAsync())
                    using (var ms = new MemoryStream())
                    {
                        await stream.CopyToAsync(ms);
                        bytes = ms.ToArray();
                    }
                    // For example, "logo.png" is saved under the name "logo".
                    var fileName = Path.GetFileNameWithoutExtension(file.Name);
                    var result = await _client.GaltaroTenant.Scheduler.CreateAdornmentImageAsync(new ()
                    {
                        Name = fileName,
                        ImageData = bytes
                    });

                    if (result is null)
                    {
                        ShowError("The image could not be saved.");
                        return;
                    }
                    // The list is reloaded first so that the new Id is among the combo's items
                    // when it is selected.
                    await LoadImagesAsync();
                    ImageCombo.SelectedValue = result.Id;
                }
            }
            catch (Exception ex)
            {
                ShowError("Couldn't add the image: " + ex.Message);
            }
        }

        private static async Task SetImagePreview(byte[] bytes, BitmapImage bmp)
        {
            try
            {
                using var ms = new MemoryStream(bytes);
                // SetSourceAsync needs a WinRT random-access stream, so the byte array is wrapped
                // twice.
                await bmp.SetSourceAsync(ms.AsRandomAccessStream());
            }
            catch { /* ignore preview errors */ }
        }
    }
