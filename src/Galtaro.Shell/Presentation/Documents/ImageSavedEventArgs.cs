/*
 * Carries a saved image's document id, content type and raw bytes to event handlers.
 */
using System;
namespace Galtaro.Shell.Presentation.Documents;

public sealed class ImageSavedEventArgs : EventArgs
{
    public required int DocumentId { get; init; }
    public required string ContentType { get; init; }
    public required byte[] Bytes { get; init; }
}
