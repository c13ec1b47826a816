/*
 * Bundles a captured video's raw bytes with its file name and content type.
 */
namespace Galtaro.Shell.Services.Capture;

public sealed record CapturedVideo(byte[] Bytes, string FileName, string ContentType);
