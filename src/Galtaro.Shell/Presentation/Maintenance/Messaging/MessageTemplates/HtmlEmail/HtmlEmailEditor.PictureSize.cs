/*
 * Resizes pictures embedded in the rich-edit box and prepares imported image files for storage.
 * PictureSize_Click reads the target width from the menu item's tag, finds the single image token
 * at or just before the caret, records the fitted display size in _displaySizes, and re-inserts
 * the picture from its stored bytes at that size. FitWidth does the aspect-preserving scaling for
 * both that path and Prepare. Prepare decodes an image with SkiaSharp, keeps small GIFs unchanged,
 * and otherwise scales to MaxStoredWidth and re-encodes, returning null on any failure.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using SkiaSharp;
using System.IO;
using System.Security.Cryptography;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;
using Windows.UI;
using Galtaro.Data.Dto.MessageTemplates;

public sealed partial class HtmlEmailEditor
{
    private void PictureSize_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not MenuFlyoutItem { Tag: string tag } || !int.TryParse(tag, out var storedWidth)) return;

        var selection = Box.Document.Selection;
        // With no selection the range covers the one character before the caret, so a click just
        // after a picture still finds it; Math.Max keeps the start from going negative when the
        // caret is at position 0.
        var start = selection.Length > 0 ? selection.StartPosition : Math.Max(0, selection.StartPosition - 1);
        var end = selection.Length > 0 ? selection.EndPosition : selection.StartPosition;
        Box.Document.GetRange(start, end).GetText(TextGetOptions.UseObjectText, out var text);
        var tokens = RichEditFormats.ImageTokenRx.Matches(text);
        // Zero pictures and several pictures in the range are both rejected with the same message.
        if (tokens.Count != 1)
        {
            ShowError("Click a picture first, then choose its size.");
            return;
        }

        var number = int.Parse(tokens[0].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        if (!_pictures.TryGetValue(number, out var picture)) return;

        // Walks the range one character at a time to find the picture's own position, since only
        // that one-character range is replaced.
        for (var position = start; position < end; position++)
        {
            var range = Box.Document.GetRange(position, position + 1);
            range.GetText(TextGetOptions.UseObjectText, out var character);
            if (character != RichEditFormats.ImageToken(number)) continue;

            var size = FitWidth(picture.Width, picture.Height, storedWidth);
            _displaySizes[number] = size;
            // Deletes the old picture so InsertImage replaces it rather than adding a second copy.
            range.SetText(TextSetOptions.None, string.Empty);
            using (var stream = new MemoryStream(picture.Bytes))
            {
                // The token is passed as the image's alternate text so later reads with
                // UseObjectText still match ImageTokenRx.
                range.InsertImage(size.Width, size.Height, 0, VerticalCharacterAlignment.Baseline, RichEditFormats.ImageToken(number), stream.AsRandomAccessStream());
                Box.Document.Selection.SetRange(position + 1, position + 1);
                Box.Focus(FocusState.Programmatic);
                RaiseChanged();
            }
            break;
        }
    }

    private static (int Width, int Height) FitWidth(int width, int height, int maxWidth)
    {
        // Invalid dimensions fall back to a square of maxWidth.
        if (width <= 0 || height <= 0) return (maxWidth, maxWidth);
        // Only shrinks, never enlarges: 1200x800 with maxWidth 600 gives 600x400 (800*600/1200);
        // the height is kept at least 1.
        return width <= maxWidth
            ? (width, height)
            : (maxWidth, Math.Max(1, (int)Math.Round(height * (double)maxWidth / width)));
    }

    internal static MessageTemplateImageDto? Prepare(string fileName, byte[] bytes)
    {
        try
        {
            using var codec = SKCodec.Create(new MemoryStream(bytes));
            if (codec is null) return null;
            var format = codec.EncodedFormat;
            var info = codec.Info;

            // Preserve GIF animation and original bytes when the source is acceptable.
            if (format == SKEncodedImageFormat.Gif && info.Width <= MaxStoredWidth && bytes.Length <= 1_500_000)
                return new() { FileName = fileName, ContentType = "image/gif", Width = info.Width, Height = info.Height, Content = bytes };

            using var decoded = SKBitmap.Decode(bytes);
            if (decoded is null) return null;
            var target = FitWidth(decoded.Width, decoded.Height, MaxStoredWidth);
            // Copies when no resize is needed so scaled is always a separate bitmap and both can
            // be disposed.
            using var scaled = target.Width == decoded.Width ? decoded.Copy()
                : decoded.Resize(new SKImageInfo(target.Width, target.Height), new SKSamplingOptions(SKCubicResampler.Mitchell));
            if (scaled is null) return null;
            // JPEG sources stay JPEG at quality 85; every other format becomes PNG.
            var opaque = format == SKEncodedImageFormat.Jpeg;
            using var image = SKImage.FromBitmap(scaled);
            using var encoded = image.Encode(opaque ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, opaque ? 85 : 100);
            if (encoded is null) return null;
            var name = Path.GetFileNameWithoutExtension(fileName);
            return new()
            {
                FileName = name + (opaque ? ".jpg" : ".png"),
                ContentType = opaque ? "image/jpeg" : "image/png",
                Width = scaled.Width,
                Height = scaled.Height,
                Content = encoded.ToArray()
            };
        }
        catch
        {
            // Any decoding or encoding exception is reported as null, the same as an unreadable
            // image.
            return null;
        }
    }
}
